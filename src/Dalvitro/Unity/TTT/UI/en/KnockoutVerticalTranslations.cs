/*
 * Supplies English strings for a vertical knockout bracket, serving both
 * IKnockoutVerticalTranslations and IKnockoutTranslations.
 */
namespace Dalvitro.Unity.TTT.UI.en
{
    using Dalvitro.Unity.TTT.Translations;
    using Dalvitro.Unity.TTT.UI.Translations;
    using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

    public class KnockoutVerticalTranslations : IKnockoutVerticalTranslations, IKnockoutTranslations
    {
        /// <summary>
        /// Apart from Quarters and Start, every getter shares its Text key with
        /// KnockoutHorizontalTranslations.
        /// </summary>
        public LocalText Final { get { return Text.The_Final_of_the_PH_FS_Good_luck_EM; } }

        public LocalText FinalTitle { get { return Text.final; } }

        public LocalText GroupStageTitle { get { return Text.group_stage; } }

        public LocalText QuarterFinalTitle { get { return Text.quarter_final; } }

        /// <summary>
        /// Quarters and Start read KnockoutVertical_ keys, so the two layouts can word these
        /// differently.
        /// </summary>
        public LocalText Quarters { get { return Text.KnockoutVertical_Quarters; } }

        public LocalText Round1Title { get { return Text.round_1; } }

        /// <summary>
        /// Unlike the horizontal class there is no Round2 getter, so Round2Title is the only
        /// round-two text here.
        /// </summary>
        public LocalText Round2Title { get { return Text.round_2; } }

        public LocalText Semi { get { return Text.The_Semi_Finals_of_the_PH_FS; } }

        public LocalText SemiTitle { get { return Text.semi_final; } }

        public LocalText Start { get { return Text.KnockoutVertical_Start; } }
    }
}
