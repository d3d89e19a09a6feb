/*
 * Supplies English strings for the general lost connection dialog: an online body, a local-only
 * body, a title and a continue label.
 */
using Dalvitro.Unity.TTT.UI.Multiplayer;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;

namespace Dalvitro.Unity.TTT.UI.en.Multiplayer
{
    using Translations = Dalvitro.Unity.TTT.Translations;

    public class LostConnectionTranslations : ILostConnectionTranslations
    {
        /// <summary>
        /// The alias keeps Translations.Text from resolving through the enclosing UI.Translations
        /// namespace, and BodyLocal shares its entry with the game service variant.
        /// </summary>
        public LocalText Body => new LocalText(Translations.Text.LostConnection_Body);
        public LocalText BodyLocal => new LocalText(Translations.Text.LostConnection_Body_LocalOnly);
        public LocalText Continue => new LocalText(Translations.Text._continue);
        public LocalText Title => new LocalText(Translations.Text.LostConnection_Title);
    }
}
