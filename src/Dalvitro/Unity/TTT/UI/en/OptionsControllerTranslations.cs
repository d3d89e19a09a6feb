/*
 * Supplies three English texts for an options screen, each from an OptionsController_ key wrapped
 * in a new LocalText on each read.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class OptionsControllerTranslations : IOptionsControllerTranslations
	{
		#region Interface Implementation

		public LocalText ChangeTheGameLanguage
		{
			get { return new LocalText(Text.OptionsController_ChangeTheGameLanguage); }
		}

		/// <summary>
		/// None of these keys is read by any other class here.
		/// </summary>
		public LocalText Restore
		{
			get { return new LocalText(Text.OptionsController_Restore); }
		}

		public LocalText TailorTheGameToSuitYou
		{
			get { return new LocalText(Text.OptionsController_TailorTheGameToSuitYou); }
		}
		#endregion
	}
}
