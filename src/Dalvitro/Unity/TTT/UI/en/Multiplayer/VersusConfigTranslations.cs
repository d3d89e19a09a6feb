/*
 * Implements IVersusConfigTranslations by mapping each property to one key of
 * Dalvitro.Unity.TTT.Translations.Text. Each getter wraps that key in a fresh LocalText on every
 * read, so no instance is cached or shared between callers.
 */
using Dalvitro.Unity.TTT.UI.Translations;

namespace Dalvitro.Unity.TTT.UI.en.Multiplayer 
{
    using Translations = Dalvitro.Unity.TTT.Translations;

    public class VersusConfigTranslations : UI.Translations.Screens.Multiplayer.IVersusConfigTranslations
    {
        /// <summary>
        /// The two bat-selector labels and MinisPanel use the control_CN, speed_CN and minis keys,
        /// not VersusConfig_-prefixed ones.
        /// </summary>
        public LocalText BatSelectorControl { get { return new LocalText(Dalvitro.Unity.TTT.Translations.Text.control_CN); } }
        public LocalText BatSelectorSpeed { get { return new LocalText(Dalvitro.Unity.TTT.Translations.Text.speed_CN); } }
        public LocalText BestOf { get { return new LocalText(Dalvitro.Unity.TTT.Translations.Text.VersusConfig_BestOf); } }
        public LocalText MinisPanel { get { return new LocalText(Dalvitro.Unity.TTT.Translations.Text.minis); } }
        /// <summary>
        /// Guest and host ticker text come from separate keys, so the two roles can show different
        /// wording.
        /// </summary>
        public LocalText TickerGuest { get { return new LocalText(Dalvitro.Unity.TTT.Translations.Text.VersusConfig_TickerGuest); } }
        public LocalText TickerHost { get { return new LocalText(Dalvitro.Unity.TTT.Translations.Text.VersusConfig_TickerHost); } }
        public LocalText Title { get { return new LocalText(Dalvitro.Unity.TTT.Translations.Text.VersusConfig_Title); } }
    }
}
