/*
 * Builds the three-row career result for the most-returns event: returns, previous or best returns
 * and the longest rally. Numbers are filled with a plain {0} pattern rather than the N0 used by
 * the half-table and little-house results.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Match = Dalvitro.Unity.TTT.Scenes.Match;

namespace Dalvitro.Unity.TTT.UI.TimesUp.Career
{
    public class MostReturnsTimesUpCareerChildVM : TimesUpCareerVM
    {
        #region Constructors (1) 

        public MostReturnsTimesUpCareerChildVM(int returns, int? previousReturns, int longestRally, int[] medalThresholds, Scenes.Match.CareerEvents.Medal medal, bool displayQuit, int eventIndex, ITimesUpTranslations translations) :
            base(medalThresholds, medal, displayQuit, eventIndex, translations)
        {
            RowXOffset = 95;

            // Example: 12 returns against a previous 12 is not a best, so the rows read Game /
            // Personal best and the offset drops from 95 to 63; 13 returns against a null previous
            // is a best.
            IsPersonalBest = returns > (previousReturns ?? 0);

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

            Rows[0].Value = "{0}".Fill(returns);
            Rows[1].Value = previousReturns == null ? "-" : "{0}".Fill(previousReturns);

            Rows[2].Label = translations.LongestRally.Text;
            Rows[2].Value = "{0}".Fill(longestRally);
        }

        #endregion Constructors 
    }
}
