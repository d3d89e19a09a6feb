/*
 * Supplies three English main-menu texts from Text keys, each wrapped in a new LocalText when
 * read.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class MainMenuViewTranslations : IMainMenuViewTranslations
	{
		#region Interface Implementation

		public LocalText AreYouAQuitter
		{
			// AreYouAQuitter is backed by the unprefixed Quit_QM key, unlike its two MainMenuView_
			// neighbours.
			get { return new LocalText(Text.Quit_QM); }
		}

		public LocalText AreYouSureYouWantToLeaveTTT
		{
			get { return new LocalText(Text.MainMenuView_AreYouSureYouWantToLeaveTTT); }
		}

		public LocalText LetsHitSomeBalls
		{
			get { return new LocalText(Text.MainMenuView_LetsHitSomeBalls); }
		}
		#endregion
	}
}
