/*
 * Supplies the English body and title for the career quit dialog; the title reads the generic
 * Quit_QM entry rather than a dialog-specific one.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class CareerQuitLegacyDialogTranslations : ILegacyDialogTranslations
	{
		public LocalText Body
		{
			get { return new LocalText(Text.CareerQuitLegacyDialog_Body); }
		}

		public LocalText Title
		{
			get { return new LocalText(Text.Quit_QM); }
		}
	}
}
