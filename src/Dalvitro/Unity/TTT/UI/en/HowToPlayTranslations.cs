/*
 * Supplies English strings for a how-to-play screen through IHowToPlayTranslations. Six game modes
 * (AccuracyZones, HalfTable, LittleHouses, MostReturns, Skittles and Squares) each get two pages.
 * On each page, Description1 comes from a CareerProgressTranslations instance and Description2 is
 * read from the static Text table. The getters hold no logic, so every read goes straight to its
 * source.
 */
namespace Dalvitro.Unity.TTT.UI.en
{
    using Dalvitro.Unity.TTT.Translations;
    using Dalvitro.Unity.TTT.UI.Translations;
    using Dalvitro.Unity.TTT.UI.Translations.Screens;

    public class HowToPlayTranslations : IHowToPlayTranslations
    {
        /// <summary>
        /// Built once in the constructor and never reassigned, so every Description1 getter reads
        /// from the same CareerProgressTranslations for the life of this object.
        /// </summary>
        private readonly ICareerProgressTranslations cpt;

        /// <summary>
        /// This is the only constructor, so cpt is set before any getter can run; each new
        /// HowToPlayTranslations builds its own CareerProgressTranslations.
        /// </summary>
        public HowToPlayTranslations()
        {
            this.cpt = new CareerProgressTranslations();
        }
        /// <summary>
        /// Page numbers do not follow event numbers: AccuracyZones page 1 reads event 00 and page 2
        /// reads event 18, and the other modes use their own scattered pairs, so changing a number
        /// here switches which career description that page shows.
        /// </summary>
        [DoNotTranslate]
        public LocalText AccuracyZones1Description1 { get { return this.cpt.DescriptionForEvent_00; } }

        public LocalText AccuracyZones1Description2 { get { return Text.HowToPlay_AccuracyZones1Description2; } }

        [DoNotTranslate]
        public LocalText AccuracyZones2Description1 { get { return this.cpt.DescriptionForEvent_18; } }

        public LocalText AccuracyZones2Description2 { get { return Text.HowToPlay_AccuracyZones2Description2; } }

        [DoNotTranslate]
        public LocalText HalfTable1Description1 { get { return this.cpt.DescriptionForEvent_13; } }

        public LocalText HalfTable1Description2 { get { return Text.HowToPlay_HalfTable1Description2; } }

        [DoNotTranslate]
        public LocalText HalfTable2Description1 { get { return this.cpt.DescriptionForEvent_22; } }

        public LocalText HalfTable2Description2 { get { return Text.HowToPlay_HalfTable2Description2; } }

        /// <summary>
        /// The screen title and WiffWaffSays stand outside the mode pairs and read Text directly.
        /// </summary>
        public LocalText HowToPlay { get { return Text.HowToPlay_HowToPlay; } }

        [DoNotTranslate]
        public LocalText LittleHouses1Description1 { get { return this.cpt.DescriptionForEvent_07; } }

        public LocalText LittleHouses1Description2 { get { return Text.HowToPlay_LittleHouses1Description2; } }

        [DoNotTranslate]
        public LocalText LittleHouses2Description1 { get { return this.cpt.DescriptionForEvent_25; } }

        public LocalText LittleHouses2Description2 { get { return Text.HowToPlay_LittleHouses2Description2; } }

        [DoNotTranslate]
        public LocalText MostReturns1Description1 { get { return this.cpt.DescriptionForEvent_04; } }

        public LocalText MostReturns1Description2 { get { return Text.HowToPlay_MostReturns1Description2; } }

        [DoNotTranslate]
        public LocalText MostReturns2Description1 { get { return this.cpt.DescriptionForEvent_09; } }

        public LocalText MostReturns2Description2 { get { return Text.HowToPlay_MostReturns2Description2; } }

        [DoNotTranslate]
        public LocalText Skittles1Description1 { get { return this.cpt.DescriptionForEvent_02; } }

        public LocalText Skittles1Description2 { get { return Text.HowToPlay_Skittles1Description2; } }

        [DoNotTranslate]
        public LocalText Skittles2Description1 { get { return this.cpt.DescriptionForEvent_16; } }

        public LocalText Skittles2Description2 { get { return Text.HowToPlay_Skittles2Description2; } }

        [DoNotTranslate]
        public LocalText Squares1Description1 { get { return this.cpt.DescriptionForEvent_11; } }

        public LocalText Squares1Description2 { get { return Text.HowToPlay_Squares1Description2; } }

        [DoNotTranslate]
        public LocalText Squares2Description1 { get { return this.cpt.DescriptionForEvent_20; } }

        public LocalText Squares2Description2 { get { return Text.HowToPlay_Squares2Description2; } }

        public LocalText WiffWaffSays { get { return Text.Wiff_Waff_says_CN; } }
    }
}
