/*
 * Two-player score card giving each player's games and points.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
	public interface ISimpleScoreCard
	{
		ISimpleScoreCardPlayer P1 { get; }
		
		ISimpleScoreCardPlayer P2 { get; }
	}
}
