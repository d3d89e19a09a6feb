/*
 * Supplies two English match-view texts from shared Text keys.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class MatchViewTranslations : IMatchViewTranslations
	{
		#region Interface Implementation

		public LocalText MatchPoint
		{
			get { return new LocalText(Text.match_point); }
		}

		public LocalText PlayerWins
		{
			// PH_wins_EM also backs MultiplayerMatchResultsSplashTranslations.Won, and match_point
			// also backs OverlayMessagesTranslations.MatchPoint.
			get { return new LocalText(Text.PH_wins_EM); }
		}
		#endregion
	}
}
