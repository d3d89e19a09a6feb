/*
 * Builds the squares career result, where fewer faults is better. The two public constructors
 * differ only in whether a seconds-saved row is added. Both chain to a private constructor that
 * creates 3 or 4 rows and fills the first three; the four-row constructor then fills the last row
 * in its own body, which runs after the chained call.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Match = Dalvitro.Unity.TTT.Scenes.Match;

namespace Dalvitro.Unity.TTT.UI.TimesUp.Career
{
    public class SquaresTimesUpCareerVM : TimesUpCareerVM
    {
        #region Constructors (3) 

        public SquaresTimesUpCareerVM(int faults, int? previousFaults, int longestRally, int[] medalThresholds, Scenes.Match.CareerEvents.Medal medal, bool displayQuit, int eventIndex, ITimesUpTranslations translations) :
            this(3, faults, previousFaults, longestRally, medalThresholds, medal, displayQuit, eventIndex, translations)
        {
        }

        public SquaresTimesUpCareerVM(int faults, int? previousFaults, int longestRally, int timeSaved, int[] medalThresholds, Scenes.Match.CareerEvents.Medal medal, bool displayQuit, int eventIndex, ITimesUpTranslations translations) :
            this(4, faults, previousFaults, longestRally, medalThresholds, medal, displayQuit, eventIndex, translations)
        {
            // Rows[3] exists only because this overload passed 4 to the private constructor.
            Rows[3].Label = translations.SecondsSaved.Text;
            Rows[3].Value = "{0}".Fill(timeSaved);
        }

        private SquaresTimesUpCareerVM(int rows, int faults, int? previousFaults, int longestRally, int[] medalThresholds, Scenes.Match.CareerEvents.Medal medal, bool displayQuit, int eventIndex, ITimesUpTranslations translations) :
            base(medalThresholds, medal, displayQuit, eventIndex, translations)
        {
            RowXOffset = 95;
            Rows = Scenes.Match.CareerEvents.RowData.CreateArrayOf(rows);

            // Lower wins here: with no previous record any result is a best. For example, 2 faults
            // after 3 is a best, while 3 after 3 is not and sets the offset to 68.
            IsPersonalBest = !previousFaults.HasValue || faults < previousFaults.Value;

            if (IsPersonalBest)
            {
                Rows[0].Label = translations.NewPersonalBest.Text;
                Rows[1].Label = translations.PreviousRecord.Text;
            }
            else
            {
                Rows[0].Label = translations.Game.Text;
                Rows[1].Label = translations.PersonalBest.Text;
                RowXOffset = 68;
            }

            Rows[0].Value = "{0}".Fill(faults);
            Rows[1].Value = previousFaults == null ? "-" : "{0}".Fill(previousFaults);

            Rows[2].Label = translations.LongestRally.Text;
            Rows[2].Value = "{0}".Fill(longestRally);
        }

        #endregion Constructors 
    }
}
