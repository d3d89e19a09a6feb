/*
 * Games and points for one player on a simple score card.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
	public interface ISimpleScoreCardPlayer
	{
		int Games { get; }
		
		int Points { get; }
	}
}
