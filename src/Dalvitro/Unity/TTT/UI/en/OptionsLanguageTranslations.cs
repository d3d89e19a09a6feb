/*
 * Supplies the English texts for a language options screen and a dialogue on it, each from an
 * OptionsLanguage_ key wrapped in a new LocalText.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class OptionsLanguageTranslations : IOptionsLanguageTranslations
	{
		#region Interface Implementation

		public LocalText Apply
		{
			get { return new LocalText(Text.OptionsLanguage_Apply); }
		}

		public LocalText LanguageDialogueBody
		{
			// The dialogue's body and title use keys separate from the screen's own Title.
			get { return new LocalText(Text.OptionsLanguage_LanguageDialogueBody); }
		}

		public LocalText LanguageDialogueTitle
		{
			get { return new LocalText(Text.OptionsLanguage_LanguageDialogueTitle); }
		}

		public LocalText Title
		{
			get { return new LocalText(Text.OptionsLanguage_Title); }
		}
		#endregion
	}
}
