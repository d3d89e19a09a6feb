/*
 * Supplies the English strings for the disconnect confirmation prompt; each property wraps a
 * Translations.Text entry in a new LocalText every time it is read.
 */
using Dalvitro.Unity.TTT.UI.Multiplayer;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;

namespace Dalvitro.Unity.TTT.UI.en.Multiplayer
{
    using Translations = Dalvitro.Unity.TTT.Translations;

    public class DisconnectConfirmTranslations : IDisconnectConfirmTranslations
    {
        /// <summary>
        /// The alias in this namespace stops Translations from resolving to the enclosing
        /// UI.Translations namespace, so Translations.Text refers to
        /// Dalvitro.Unity.TTT.Translations.Text.
        /// </summary>
        public LocalText Body => new LocalText(Translations.Text.DisconnectConfirm_Body);
        public LocalText Yes => new LocalText(Translations.Text.yes);
        public LocalText No => new LocalText(Translations.Text.no);
        public LocalText Title => new LocalText(Translations.Text.DisconnectConfirm_Title);
    }
}
