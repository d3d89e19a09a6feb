/*
 * Supplies the English in-game messages for career events: medal results, defeat and winner lines,
 * out-of-medals text, the fault call and personal-best prompts. Each is built as a new LocalText
 * on every read.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en {

    public class CareerEventInGameTranslations : ICareerEventInGameTranslations {

        public LocalText BigWinner => new LocalText(Text.CareerEventInGame_BigWinner);
        public LocalText BronzeMedalist => new LocalText(Text.CareerEventInGame_BronzeMedalist);
        public LocalText Defeated => new LocalText(Text.CareerEventInGame_Defeated);
        /// <summary>
        /// Fault reads the unprefixed Text.fault_EM member, while every other property here uses a
        /// CareerEventInGame_ entry.
        /// </summary>
        public LocalText Fault => new LocalText(Text.fault_EM);
        public LocalText FinishHim => new LocalText(Text.CareerEventInGame_FinishHim);
        public LocalText GoldMedalist => new LocalText(Text.CareerEventInGame_GoldMedalist);
        public LocalText HitSelectToSetAPersonalBest => new LocalText(Text.CareerEventInGame_HitSelectToSetAPersonalBest);
        public LocalText OutOfMedals => new LocalText(Text.CareerEventInGame_OutOfMedals);
        public LocalText SilverMedalist => new LocalText(Text.CareerEventInGame_SilverMedalist);
        public LocalText YourPersonalBestIs => new LocalText(Text.CareerEventInGame_YourPersonalBestIs);
    }

}
