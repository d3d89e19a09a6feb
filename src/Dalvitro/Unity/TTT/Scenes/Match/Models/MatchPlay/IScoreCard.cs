/*
 * Score card with two players, best-of and first-to counts, games played and a method that saves
 * umpire score card state.
 */
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay
{
	public interface IScoreCard
	{
		UmpireScoreCardGameState SaveGameState();
		
		IScoreCardPlayer P1 { get; }
		
		IScoreCardPlayer P2 { get; }
		
		int BestOf { get; }
		
		int FirstTo { get; }
		
		int GamesPlayed { get; }
	}
}
