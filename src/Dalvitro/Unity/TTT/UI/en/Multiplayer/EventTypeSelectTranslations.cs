/*
 * Supplies English labels for the event type choice screen: one footer for the host, one for the
 * guest, and the Minis and Versus options.
 */
using Dalvitro.Unity.TTT.UI.Multiplayer;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en.Multiplayer
{
    public class EventTypeSelectTranslations : IEventTypeSelectTranslations
    {
        public LocalText FooterGuest => new LocalText(Text.EventTypeSelect_FooterGuest);
        public LocalText FooterHost => new LocalText(Text.EventTypeSelect_FooterHost);
        public LocalText Minis => new LocalText(Text.minis);
        /// <summary>
        /// Versus reuses the shared vs entry instead of a key specific to this screen.
        /// </summary>
        public LocalText Versus => new LocalText(Text.vs);
    }
}
