/*
 * View model for the time's-up screen of an accuracy-zones career event. It fills three
 * label/value rows: this game's hits, the previous best and back-to-back hits. The first two
 * labels and the row offset switch on whether the run is a new personal best.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.UI.TimesUp.Career
{
    public class AccuracyZonesTimesUpCareerVM : TimesUpCareerVM
    {
        public AccuracyZonesTimesUpCareerVM(int hits, int? previousHits, int contiguousHits, int[] medalThresholds, Medal medal, bool displayQuit, int eventIndex, ITimesUpTranslations translations)
            : base(medalThresholds, medal, displayQuit, eventIndex, translations)
        {
            RowXOffset = 95;
            // The comparison is strict, so hits equal to the old record are not a best. A missing
            // record counts as 0: hits 12 with no record gives 12 > 0, a best; hits 0 with no
            // record is not one.
            IsPersonalBest = hits > (previousHits ?? 0);
                
            // There are always three rows. The first two have their labels set by the branch
            // below, and the third is filled after it.
            Rows = RowData.CreateArrayOf(3);
            
            if (IsPersonalBest)
            {
                Rows[0].Label = translations.NewPersonalBest.Text;
                Rows[1].Label = translations.PreviousRecord.Text;
            }
            else
            {
                Rows[0].Label = translations.Game.Text;
                Rows[1].Label = translations.PersonalBest.Text;
                // Changes the offset from 95 to 62 when there is no new best.
                RowXOffset = 141 - 79;
            }
            
            Rows[0].Value = "{0}".Fill(hits);
            // With no earlier record the value is "-" instead of a number.
            Rows[1].Value = previousHits == null ? "-" : "{0}".Fill(previousHits);
            Rows[2].Label = translations.BackToBack.Text;
            Rows[2].Value =  "{0}".Fill(contiguousHits);
        }

        /// <summary>
        /// This overload only sets the base values, with event index 0; it leaves RowXOffset unset
        /// and sets Rows to an empty array.
        /// </summary>
        public AccuracyZonesTimesUpCareerVM(EventMetricsStore metricsStore, Medal medal, int[] medalThresholds, bool displayQuit, ITimesUpTranslations translations) 
            : base(medalThresholds, medal, displayQuit, 0, translations)
        {
            Rows = new RowData[0];
        }
    }
}
