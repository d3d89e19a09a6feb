/*
 * Round-by-round league schedule exposing the current matches, the player's match, the round
 * number and count, a flag-returning advance call and state saving.
 */
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
	public interface ILeagueSchedule
	{
		bool AdvanceToNextRound ();
		
		LeagueMatch[] CurrentMatches { get; }
		
		LeagueMatch CurrentPlayerMatch { get; }
		
		bool HasMoreRounds { get; }
		
		bool IsLastRound { get; }

		int RoundCount { get; }

		int RoundNumber { get; }
		
		NPlayerLeagueScheduleGameState SaveGameState();
	}
}
