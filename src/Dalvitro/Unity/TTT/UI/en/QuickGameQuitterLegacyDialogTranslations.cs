/*
 * Fills ILegacyDialogTranslations with the English body and title of the quit confirmation dialog.
 * The title reads the shared Text.Quit_QM key rather than a dialog-prefixed one.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class QuickGameQuitterLegacyDialogTranslations : ILegacyDialogTranslations
    {
        public LocalText Body
        {
            get { return new LocalText(Text.QuickGameQuitterLegacyDialog_Body); }
        }

        public LocalText Title
        {
            get { return new LocalText(Text.Quit_QM); }
        }
    }
}
