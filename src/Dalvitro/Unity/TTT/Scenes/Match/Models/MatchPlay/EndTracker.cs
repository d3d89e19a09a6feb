/*
 * Decides when players switch ends partway through the deciding game of a match, reporting it at
 * most once. The thresholds come from the match format, and only the once-only flag is saved and
 * restored.
 */
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay
{
	public class EndTracker
	{
		public EndTracker( int firstTo, int bestOf)
		{
			lastGameOfMatch = bestOf - 1;
			// Single-game matches and games to five points or fewer never switch ends.
			preventEndChange = ( bestOf == 1 || firstTo <= 5);

			if (!preventEndChange)
			{
				changeAt = firstTo / 2;
			}
		}

		public void Recover( UmpireEndTrackerGameState state)
		{
			alreadyChangedEndsMidGame = state.AlreadyChangedEndsMidGame;
		}

		public UmpireEndTrackerGameState SaveGameState()
		{
			return new UmpireEndTrackerGameState
			{
				AlreadyChangedEndsMidGame = alreadyChangedEndsMidGame
			};
		}

		public bool ShouldChangeEnds( ScoreCard scoreCard)
		{
			if (preventEndChange)
			{
				return false;
			}

			if (alreadyChangedEndsMidGame)
			{
				return false;
			}

			// Zero-based: with bestOf 5, this is true once four games are complete.
			bool lastGame = scoreCard.GamesPlayed == lastGameOfMatch;

			if (!lastGame)
			{
				return false;
			}

			// With firstTo 11, changeAt is 5, so a 5-3 score triggers the switch.
			var player1ChangesAt = scoreCard.P1.Points == changeAt && scoreCard.P2.Points < changeAt;
			var player2ChangesAt = scoreCard.P2.Points == changeAt && scoreCard.P1.Points < changeAt;
			var changesEnds = player1ChangesAt || player2ChangesAt;

			if (changesEnds)
			{
				alreadyChangedEndsMidGame = true;
			}

			return changesEnds;
		}

		private readonly int changeAt;
		private readonly int lastGameOfMatch;
		private readonly bool preventEndChange;
		private bool alreadyChangedEndsMidGame;
	}
}
