/*
 * Supplies English strings for a horizontal knockout bracket, with one stateless set of getters
 * serving both IKnockoutHorizontalTranslations and IKnockoutTranslations.
 */
namespace Dalvitro.Unity.TTT.UI.en
{
    using Dalvitro.Unity.TTT.Translations;
    using Dalvitro.Unity.TTT.UI.Translations;
    using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

    public class KnockoutHorizontalTranslations : IKnockoutHorizontalTranslations, IKnockoutTranslations
    {
        /// <summary>
        /// Final, Semi and the Title getters read the same Text keys as
        /// KnockoutVerticalTranslations, so editing those entries changes both layouts.
        /// </summary>
        public LocalText Final { get { return Text.The_Final_of_the_PH_FS_Good_luck_EM; } }

        public LocalText FinalTitle { get { return Text.final; } }

        public LocalText GroupStageTitle { get { return Text.group_stage; } }

        public LocalText QuarterFinalTitle { get { return Text.quarter_final; } }

        /// <summary>
        /// Quarters, Round2 and Start read KnockoutHorizontal_ keys of their own, and Round2 has no
        /// counterpart in the vertical class.
        /// </summary>
        public LocalText Quarters { get { return Text.KnockoutHorizontal_Quarters; } }

        public LocalText Round1Title { get { return Text.round_1; } }

        public LocalText Round2 { get { return Text.KnockoutHorizontal_Round2; } }

        public LocalText Round2Title { get { return Text.round_2; } }

        public LocalText Semi { get { return Text.The_Semi_Finals_of_the_PH_FS; } }

        public LocalText SemiTitle { get { return Text.semi_final; } }

        public LocalText Start { get { return Text.KnockoutHorizontal_Start; } }
    }
}
