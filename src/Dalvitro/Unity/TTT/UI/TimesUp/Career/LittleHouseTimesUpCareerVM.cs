/*
 * Builds the three-row career result for the little-house event: points, previous or best points
 * and back-to-back hits, labelled and offset by whether this game set a new best. It works like
 * the half-table result but has no faults row and uses offsets 96 and 63.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Match = Dalvitro.Unity.TTT.Scenes.Match;

namespace Dalvitro.Unity.TTT.UI.TimesUp.Career
{
    public class LittleHouseTimesUpCareerVM : TimesUpCareerVM
    {
        #region Constructors (1) 

        public LittleHouseTimesUpCareerVM(int points, int? previousPoints, int contiguousHits, int[] medalThresholds, Scenes.Match.CareerEvents.Medal medal, bool displayQuit, int eventIndex, ITimesUpTranslations translations) :
            base(medalThresholds, medal, displayQuit, eventIndex, translations)
        {
            RowXOffset = 96;

            IsPersonalBest = points > (previousPoints ?? 0);

            Rows = Scenes.Match.CareerEvents.RowData.CreateArrayOf(3);

            if (IsPersonalBest)
            {
                Rows[0].Label = translations.NewPersonalBest.Text;
                Rows[1].Label = translations.PreviousRecord.Text;
            }
            else
            {
                Rows[0].Label = translations.Game.Text;
                Rows[1].Label = translations.PersonalBest.Text;
                RowXOffset = 63;
            }

            Rows[0].Value = "{0:N0}".Fill(points);
            // With no earlier record the second row shows "-" rather than a number, whichever
            // label pair was chosen.
            Rows[1].Value = previousPoints == null ? "-" : "{0:N0}".Fill(previousPoints);

            Rows[2].Label = translations.BackToBack.Text;
            Rows[2].Value = "{0:N0}".Fill(contiguousHits);
        }

        #endregion Constructors 
    }
}
