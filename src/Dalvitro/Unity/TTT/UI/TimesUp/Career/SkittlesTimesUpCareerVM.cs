/*
 * Builds the three-row career result for the skittles event: skittles, previous or best skittles
 * and balls hit, labelled by whether this game beat the earlier count.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Match = Dalvitro.Unity.TTT.Scenes.Match;

namespace Dalvitro.Unity.TTT.UI.TimesUp.Career
{
    public class SkittlesTimesUpCareerVM : TimesUpCareerVM
    {
        #region Constructors (1) 

        public SkittlesTimesUpCareerVM(int skittles, int? previousSkittles, int ballsHit, int[] medalThresholds, Scenes.Match.CareerEvents.Medal medal, bool displayQuit, int eventIndex, ITimesUpTranslations translations) :
            base(medalThresholds, medal, displayQuit, eventIndex, translations)
        {
            RowXOffset = 95;

            // When no medal was won, this assignment also sets the shared message. For example, 7
            // skittles after a previous 5 gives the personal-best no-medal text at MessageX 500,
            // while 5 after 5 gives the plain no-medal text at 490.
            IsPersonalBest = skittles > (previousSkittles ?? 0);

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

            Rows[0].Value = "{0}".Fill(skittles);
            Rows[1].Value = previousSkittles == null ? "-" : "{0}".Fill(previousSkittles);

            Rows[2].Label = translations.BallsHit.Text;
            Rows[2].Value = "{0}".Fill(ballsHit);
        }

        #endregion Constructors 
    }
}
