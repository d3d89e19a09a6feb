/*
 * Per-player match results: games won, lost and played, points per game, total points and a win
 * flag.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay
{
	public interface IMatch
	{
		int GamesLost { get; }
		
		int GamesPlayed { get; }
		
		int GamesWon { get; }
		
		int[] PointsWonPerGame { get; }
		
		int TotalPointsWon { get; }
		
		bool Won { get; }
	}
}
