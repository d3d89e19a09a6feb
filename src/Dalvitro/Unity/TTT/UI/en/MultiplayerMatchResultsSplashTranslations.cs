/*
 * Supplies the English win and lose texts for a multiplayer results splash.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class MultiplayerMatchResultsSplashTranslations : IMultiplayerMatchResultsSplashTranslations
	{
		#region Interface Implementation

		public LocalText Lose
		{
			get { return new LocalText(Text.MultiplayerMatchResultsSplash_Lose); }
		}

		public LocalText Won
		{
			// Won reuses PH_wins_EM from MatchViewTranslations.PlayerWins rather than a
			// splash-specific key, unlike Lose.
			get { return new LocalText(Text.PH_wins_EM); }
		}
		#endregion
	}
}
