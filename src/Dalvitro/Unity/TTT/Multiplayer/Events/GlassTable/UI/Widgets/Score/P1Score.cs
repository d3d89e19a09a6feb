/*
 * Draws the left-hand score on the table model as five digit slots built from green digit sprites,
 * and rewrites those slots from a number. The base class supplies the slots, the current colour
 * and the position state. SetPoints uses that colour to pick the green or red update for each
 * character.
 */
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets.Score
{
    public class P1Score : PlayerScore
    {
        private const float initialPosX = 2.35f;

        public P1Score(IInstance table, IMaterialis scoreMaterialis) : base(scoreMaterialis)
        {
            currColor = Scorer.DigitColors.Green;
            IInstance container = table.FindChild("scores/scoreLeft");
            // The container's own mesh renderer is removed before the digit slots are attached to
            // it.
            container.RemoveComponent<MeshRenderer>();
            InitialiseScore(container);
        }

        private void InitialiseScore(IInstance container)
        {
            // All five slots start at the same x with a zero sprite, and only the first is created
            // with its flag set to true.
            scoreDigits[0] = new ScoreDigit(initialPosX, container, GuiPivotPoints.MiddleLeft, GlassTableAtlas.GetGreenDigit(0), "Digit 0", true);
            scoreDigits[1] = new ScoreDigit(initialPosX, container, GuiPivotPoints.MiddleLeft, GlassTableAtlas.GetGreenDigit(0), "Digit 1", false);
            scoreDigits[2] = new ScoreDigit(initialPosX, container, GuiPivotPoints.MiddleLeft, GlassTableAtlas.GetGreenDigit(0), "Digit 2", false);
            scoreDigits[3] = new ScoreDigit(initialPosX, container, GuiPivotPoints.MiddleLeft, GlassTableAtlas.GetGreenDigit(0), "Digit 3", false);
            scoreDigits[4] = new ScoreDigit(initialPosX, container, GuiPivotPoints.MiddleLeft, GlassTableAtlas.GetGreenDigit(0), "Digit 4", false);
        }

        public override void SetPoints(uint points)
        {
            Total = points;
            posX = initialPosX;

            // Digits map by position from the left. For 407 the text is "407", so slots 0, 1 and 2
            // get 4, 0 and 7, and slots 3 and 4 keep whatever they showed before.
            var scoreToString = Total.ToString();
            for (int i = 0; i < scoreToString.Length; i++)
            {
                if (currColor == Scorer.DigitColors.Green)
                {
                    scoreDigits[i].UpdateP1DigitOnGreen(int.Parse(scoreToString[i].ToString()));
                }
                else
                {
                    scoreDigits[i].UpdateP1DigitOnRed(int.Parse(scoreToString[i].ToString()));
                }
            }
        }
    }
}
