/*
 * Player 2's score readout, drawn as five digit sprites under the table's "scores/scoreRight"
 * child, whose own mesh renderer is removed. It starts in red. SetPoints stores the total and lays
 * out its digits in the current colour through the shared PlayerScore digit logic.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets.Score
{
    public class P2Score : PlayerScore
    {
        const float initialPosX = -2.35f;

        public P2Score(IInstance table, IMaterialis scoreMaterialis) : base(scoreMaterialis)
        {
            currColor = Scorer.DigitColors.Red;

            var container = table.FindChild("scores/scoreRight");
            container.RemoveComponent<UnityEngine.MeshRenderer>();
            InitialiseScore(container);
        }

        public override void SetPoints(uint points)
        {
            Total = points;
            // Resets the shared x cursor. Each digit update then moves it right by half the sprite
            // width times the digit scale.
            posX = initialPosX;
            var textPoints = Total.ToString();
            // Walks from the last character to the first. For 42, scoreDigits[1] gets 2 at the
            // reset position, then scoreDigits[0] gets 4 further right, because the cursor has
            // advanced.
            for (var digit = textPoints.Length - 1; digit >= 0; digit--)
            {
                // Any colour other than Green uses the red digit sprites.
                switch (currColor)
                {
                    case Scorer.DigitColors.Green:
                        scoreDigits[digit].UpdateP2DigitOnGreen(int.Parse(textPoints[digit].ToString()));
                        break;
                    default:
                        scoreDigits[digit].UpdateP2DigitOnRed(int.Parse(textPoints[digit].ToString()));
                        break;
                }
            }
        }

        private void InitialiseScore(IInstance container)
        {
            // All five digits start as red zeros at the same position. Only the first is visible;
            // the others become visible when SetPoints first writes to them.
            scoreDigits[0] = new ScoreDigit(initialPosX, container, GuiPivotPoints.MiddleRight, GlassTableAtlas.GetRedDigit(0), "Digit 0", true);
            scoreDigits[1] = new ScoreDigit(initialPosX, container, GuiPivotPoints.MiddleRight, GlassTableAtlas.GetRedDigit(0), "Digit 1", false);
            scoreDigits[2] = new ScoreDigit(initialPosX, container, GuiPivotPoints.MiddleRight, GlassTableAtlas.GetRedDigit(0), "Digit 2", false);
            scoreDigits[3] = new ScoreDigit(initialPosX, container, GuiPivotPoints.MiddleRight, GlassTableAtlas.GetRedDigit(0), "Digit 3", false);
            scoreDigits[4] = new ScoreDigit(initialPosX, container, GuiPivotPoints.MiddleRight, GlassTableAtlas.GetRedDigit(0), "Digit 4", false);
        }
    }
}
