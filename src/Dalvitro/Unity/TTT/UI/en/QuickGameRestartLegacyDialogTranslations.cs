/*
 * Second ILegacyDialogTranslations implementation, this one for the restart confirmation. It has
 * the same shape as the quitter dialog, and its title comes from the shared Text.Restart_QM key.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class QuickGameRestartLegacyDialogTranslations : ILegacyDialogTranslations
    {
        public LocalText Body
        {
            get { return new LocalText(Text.QuickGameRestartLegacyDialog_Body); }
        }

        public LocalText Title
        {
            get { return new LocalText(Text.Restart_QM); }
        }
    }
}
