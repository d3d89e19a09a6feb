/*
 * Supplies English labels for a match-results screen, mixing MatchResults_ keys with shared
 * unprefixed ones.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class MatchResultsTranslations : IMatchResultsTranslations
	{
		#region Interface Implementation

		public LocalText Restart
		{
			// Restart, MatchResults and Quit read shared keys. Both match_results and quit also
			// back MultiplayerMatchResultsTranslations, so editing them changes both screens.
			get { return new LocalText(Text.restart); }
		}

		public LocalText GameResults
		{
			get { return new LocalText(Text.MatchResults_GameResults); }
		}

		public LocalText MatchResults
		{
			get { return new LocalText(Text.match_results); }
		}

		public LocalText MatchStatistics
		{
			get { return new LocalText(Text.MatchResults_MatchStatistics); }
		}

		public LocalText PointsForWinning
		{
			// PointsForWinning and PointsAgainst each have their own key.
			get { return new LocalText(Text.MatchResults_PointsForWinning); }
		}

		public LocalText PointsAgainst
		{
			get { return new LocalText(Text.MatchResults_PointsAgainst); }
		}

		public LocalText Quit
		{
			get { return new LocalText(Text.quit); }
		}
		#endregion
	}
}
