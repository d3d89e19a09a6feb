/*
 * Supplies the English labels for the bat selector screen, such as the control, speed and spin
 * labels, a locked-item message and a ticker, each built fresh per read.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en {

    public class BatSelectorTranslations : IBatSelectorTranslations {

        /// <summary>
        /// Control and Speed read the unprefixed control_CN and speed_CN members, while ItemLocked,
        /// Spin and Ticker use BatSelector_ entries.
        /// </summary>
        public LocalText Control => new LocalText(Text.control_CN);
        public LocalText ItemLocked => new LocalText(Text.BatSelector_ItemLocked);
        public LocalText Speed => new LocalText(Text.speed_CN);
        public LocalText Spin => new LocalText(Text.BatSelector_Spin);
        public LocalText Ticker => new LocalText(Text.BatSelector_Ticker);
    }

}
