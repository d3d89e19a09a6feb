/*
 * Builds the four-row career result for the half-table event: score, previous or best score,
 * back-to-back hits and faults. The labels and row offset depend on whether this game beat the
 * earlier score. The base constructor runs first, so the medal message and thresholds are already
 * set when these rows are filled.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Match = Dalvitro.Unity.TTT.Scenes.Match;

namespace Dalvitro.Unity.TTT.UI.TimesUp.Career
{
    public class HalfTableTimesUpCareerVM : TimesUpCareerVM
    {
        #region Constructors (1) 

        public HalfTableTimesUpCareerVM(int points, int? previousPoints, int contiguousHits, int faults, int[] medalThresholds, Scenes.Match.CareerEvents.Medal medal, bool displayQuit, int eventIndex, ITimesUpTranslations translations) :
            base(medalThresholds, medal, displayQuit, eventIndex, translations)
        {
            RowXOffset = 95;

            // A missing previous score counts as 0, so any positive score is a new best, while an
            // equal score is not.
            IsPersonalBest = points > (previousPoints ?? 0);

            Rows = Scenes.Match.CareerEvents.RowData.CreateArrayOf(4);

            if (IsPersonalBest)
            {
                Rows[0].Label = translations.NewPersonalBest.Text;
                Rows[1].Label = translations.PreviousRecord.Text;
            }
            else
            {
                Rows[0].Label = translations.Game.Text;
                Rows[1].Label = translations.PersonalBest.Text;
                RowXOffset = 38;
            }

            Rows[0].Value = "{0:N0}".Fill(points);
            Rows[1].Value = previousPoints == null ? "-" : "{0:N0}".Fill(previousPoints);

            Rows[2].Label = translations.BackToBack.Text;
            Rows[2].Value = "{0:N0}".Fill(contiguousHits);

            Rows[3].Label = translations.Faults.Text;
            Rows[3].Value = "{0:N0}".Fill(faults);
        }

        #endregion Constructors 
    }
}
