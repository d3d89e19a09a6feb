/*
 * Supplies English strings for the mini-game selection screen: the glass table title, session
 * details, a play button, a versus label, and separate host and guest tickers.
 */
using Dalvitro.Unity.TTT.UI.Multiplayer;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en.Multiplayer
{
    public class MiniGameSelectTranslations : IMiniGameSelectTranslations
    {
        public LocalText GlassTableTitle => new LocalText(Text.MiniGameSelect_GlassTableTitle);
        /// <summary>
        /// Play and Versus reuse the shared play and vs entries instead of keys specific to this
        /// screen.
        /// </summary>
        public LocalText Play => new LocalText(Text.play);
        public LocalText SessionDetails => new LocalText(Text.MiniGameSelect_SessionDetails);
        public LocalText TickerGuest => new LocalText(Text.MiniGameSelect_TickerGuest);
        public LocalText TickerHost => new LocalText(Text.MiniGameSelect_TickerHost);
        public LocalText Versus => new LocalText(Text.vs);
    }
}
