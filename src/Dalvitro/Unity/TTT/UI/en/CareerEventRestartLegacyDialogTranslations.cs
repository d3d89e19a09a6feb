/*
 * Supplies the English title and body for the career event restart legacy dialog through
 * ILegacyDialogTranslations, the same interface the arcade quit dialog text implements.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.en {

    public class CareerEventRestartLegacyDialogTranslations : ILegacyDialogTranslations {

        public LocalText Body => new LocalText(Text.CareerEventRestartLegacyDialog_Body);
        public LocalText Title => new LocalText(Text.Restart_QM);
    }

}
