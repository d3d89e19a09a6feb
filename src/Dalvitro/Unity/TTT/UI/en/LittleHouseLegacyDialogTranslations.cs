/*
 * Supplies the title and body for a legacy dialog through ILegacyDialogTranslations, each from a
 * LittleHouseLegacyDialog_ key.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class LittleHouseLegacyDialogTranslations : ILegacyDialogTranslations
	{
		#region Interface Implementation

		public LocalText Title
		{
			// Each read returns a new LocalText.
			get { return new LocalText(Text.LittleHouseLegacyDialog_Title); }
		}

		public LocalText Body
		{
			get { return new LocalText(Text.LittleHouseLegacyDialog_Body); }
		}
		#endregion
	}
}
