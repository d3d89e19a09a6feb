/*
 * One player's match, current points and stats on the score card.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay
{
	public interface IScoreCardPlayer
	{
		IMatch Match { get; }
		
		int Points { get; }
		
		IStats Stats { get; }
	}
}
