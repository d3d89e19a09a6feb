/*
 * Supplies English texts for a multiplayer match results screen, with one getter per label, each
 * returning a new LocalText. Most come from MultiplayerMatchResults_ keys, while Quit and Title
 * reuse keys that MatchResultsTranslations also reads.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class MultiplayerMatchResultsTranslations : IMultiplayerMatchResultsTranslations
	{
		#region Interface Implementation

		public LocalText Aborted
		{
			// Aborted, Disqualification and Forfeit each have their own key, so each can be worded
			// distinctly.
			get { return new LocalText(Text.MultiplayerMatchResults_Aborted); }
		}

		public LocalText Disqualification
		{
			get { return new LocalText(Text.MultiplayerMatchResults_Disqualification); }
		}

		public LocalText Forfeit
		{
			get { return new LocalText(Text.MultiplayerMatchResults_Forfeit); }
		}

		public LocalText GoodSport
		{
			get { return new LocalText(Text.MultiplayerMatchResults_GoodSport); }
		}

		public LocalText LevelBonus
		{
			get { return new LocalText(Text.MultiplayerMatchResults_LevelBonus); }
		}

		public LocalText LuckyDip
		{
			get { return new LocalText(Text.MultiplayerMatchResults_LuckyDip); }
		}

		public LocalText New
		{
			get { return new LocalText(Text.MultiplayerMatchResults_New); }
		}

		public LocalText Quit
		{
			// quit is the same key that MatchResultsTranslations.Quit reads.
			get { return new LocalText(Text.quit); }
		}

		public LocalText Rematch
		{
			get { return new LocalText(Text.MultiplayerMatchResults_Rematch); }
		}

		public LocalText Title
		{
			// Title reads match_results, the key behind MatchResultsTranslations.MatchResults, so
			// both headings change together.
			get { return new LocalText(Text.match_results); }
		}

		public LocalText Total
		{
			get { return new LocalText(Text.MultiplayerMatchResults_Total); }
		}

		public LocalText Winner
		{
			get { return new LocalText(Text.MultiplayerMatchResults_Winner); }
		}

		public LocalText WonByDefault
		{
			// WonByDefault keeps its own key, separate from Winner.
			get { return new LocalText(Text.MultiplayerMatchResults_WonByDefault); }
		}
		#endregion
	}
}
