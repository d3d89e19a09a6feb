/*
 * Provides English labels shared across timed events through ITimedEventsCommonTranslations, with
 * each read building a new LocalText from a Text key.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class TimedEventsCommonTranslations : ITimedEventsCommonTranslations
    {
        /// <summary>
        /// Faults reads TimedEventsCommon_Faults, a different key from the one
        /// TimesUpTranslations.Faults uses, so the two labels are translated separately.
        /// </summary>
        public LocalText Faults
        {
            get { return new LocalText(Text.TimedEventsCommon_Faults); }
        }

        public LocalText HousesHit
        {
            get { return new LocalText(Text.TimedEventsCommon_HousesHit); }
        }

        public LocalText PersonalBest
        {
            get { return new LocalText(Text.TimedEventsCommon_PersonalBest); }
        }

        /// <summary>
        /// Returns is the only property here that uses an unprefixed key, Text.returns; all the
        /// others read TimedEventsCommon_ keys.
        /// </summary>
        public LocalText Returns
        {
            get { return new LocalText(Text.returns); }
        }

        public LocalText Score
        {
            get { return new LocalText(Text.TimedEventsCommon_Score); }
        }

        public LocalText Skittles
        {
            get { return new LocalText(Text.TimedEventsCommon_Skittles); }
        }

        public LocalText ZonesHit
        {
            get { return new LocalText(Text.TimedEventsCommon_ZonesHit); }
        }
    }
}
