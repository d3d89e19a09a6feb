/*
 * Supplies the English texts for the times-up results screen through ITimesUpTranslations. Most
 * properties read a TimesUp_-prefixed Text key into a new LocalText on each access. Quit and
 * TimesUp instead use the unprefixed Text.quit and Text.times_up_EM keys. The labels cover medals,
 * records, personal bests and per-game stats.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class TimesUpTranslations : ITimesUpTranslations
    {
        public LocalText BackToBack
        {
            get { return new LocalText(Text.TimesUp_BackToBack); }
        }

        public LocalText BallsHit
        {
            get { return new LocalText(Text.TimesUp_BallsHit); }
        }

        /// <summary>
        /// Each medal tier (Gold, Silver, Bronze and NoMedal) reads its own key, and the four are
        /// spread among the other properties rather than grouped together.
        /// </summary>
        public LocalText BronzeMedal
        {
            get { return new LocalText(Text.TimesUp_BronzeMedal); }
        }

        public LocalText Faults
        {
            get { return new LocalText(Text.TimesUp_Faults); }
        }

        public LocalText Game
        {
            get { return new LocalText(Text.TimesUp_Game); }
        }

        public LocalText GoldMedal
        {
            get { return new LocalText(Text.TimesUp_GoldMedal); }
        }

        public LocalText LongestRally
        {
            get { return new LocalText(Text.TimesUp_LongestRally); }
        }

        public LocalText NewPersonalBest
        {
            get { return new LocalText(Text.TimesUp_NewPersonalBest); }
        }

        /// <summary>
        /// NewRecord and PreviousRecord read separate keys, so the new and old record labels can
        /// differ.
        /// </summary>
        public LocalText NewRecord
        {
            get { return new LocalText(Text.TimesUp_NewRecord); }
        }

        public LocalText NoMedal
        {
            get { return new LocalText(Text.TimesUp_NoMedal); }
        }

        /// <summary>
        /// PersonalBest, PersonalBestNoMedal and NewPersonalBest are three distinct keys, so the
        /// text for each outcome can differ.
        /// </summary>
        public LocalText PersonalBest
        {
            get { return new LocalText(Text.TimesUp_PersonalBest); }
        }

        public LocalText PersonalBestNoMedal
        {
            get { return new LocalText(Text.TimesUp_PersonalBestNoMedal); }
        }

        public LocalText PreviousRecord
        {
            get { return new LocalText(Text.TimesUp_PreviousRecord); }
        }

        public LocalText Quit
        {
            // Quit reads Text.quit, a different key from the Text.Quit_QM title used in the
            // quitter dialog.
            get { return new LocalText(Text.quit); }
        }

        public LocalText Retry
        {
            get { return new LocalText(Text.TimesUp_Retry); }
        }

        public LocalText SilverMedal
        {
            get { return new LocalText(Text.TimesUp_SilverMedal); }
        }

        public LocalText SecondsSaved
        {
            get { return new LocalText(Text.TimesUp_SecondsSaved); }
        }

        public LocalText TimesUp
        {
            get { return new LocalText(Text.times_up_EM); }
        }
    }
}
