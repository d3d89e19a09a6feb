/*
 * Supplies the English title and body for the arcade quit legacy dialog through
 * ILegacyDialogTranslations, the same interface the career event restart dialog text implements.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.en {

    public class ArcadeQuitLegacyDialogTranslations : ILegacyDialogTranslations {

        public LocalText Body => new LocalText(Text.ArcadeQuitLegacyDialog_Body);
        public LocalText Title => new LocalText(Text.Quit_QM);
    }

}
