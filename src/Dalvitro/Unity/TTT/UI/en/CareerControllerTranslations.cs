/*
 * Supplies the English ticker lines for the career controller. They cover club progress, the club
 * binder, gold in events, national star, international superstar, championships and career
 * completion. Each is a new LocalText per read.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en {

    public class CareerControllerTranslations : ICareerControllerTranslations {

        /// <summary>
        /// Each property maps one to one onto the CareerController_ Text member with the same
        /// suffix. A new ticker needs both the Text member and a property here, or the reference
        /// will not compile.
        /// </summary>
        public LocalText CareerIsCompleteTicker => new LocalText(Text.CareerController_CareerIsCompleteTicker);
        public LocalText ChampionshipsTicker => new LocalText(Text.CareerController_ChampionshipsTicker);
        public LocalText InternationalSuperstarTicker => new LocalText(Text.CareerController_InternationalSuperstarTicker);
        public LocalText NationalStarTicker => new LocalText(Text.CareerController_NationalStarTicker);
        public LocalText OpenTheClubBinderTicker => new LocalText(Text.CareerController_OpenTheClubBinderTicker);
        public LocalText ProgressYourClubCareerTicker => new LocalText(Text.CareerController_ProgressYourClubCareerTicker);
        public LocalText WinGoldInEventsTicker => new LocalText(Text.CareerController_WinGoldInEventsTicker);
    }

}
