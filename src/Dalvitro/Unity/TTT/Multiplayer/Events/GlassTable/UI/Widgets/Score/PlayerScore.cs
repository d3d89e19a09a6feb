/*
 * Shared base for the per-player score readouts. It holds five ScoreDigit sprites and the current
 * digit colour. Digits are placed by a static x cursor, posX. Each Player 1 digit update moves it
 * left, and each Player 2 update moves it right, by half the sprite width times 0.02. The material
 * is static too and is set by each constructor, so digits use whichever material was set most
 * recently when they are created. Colour switches swap the sprites of all five digits without
 * moving them.
 */
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets.Score
{
    public class PlayerScore
    {
        /// <summary>
        /// Shared by every instance and every digit, so the Player 1 and Player 2 layouts move the
        /// same cursor. Each SetPoints resets it before placing digits.
        /// </summary>
        protected static float posX;
        static IMaterialis scoreMaterialis;
        
        protected class ScoreDigit
        {
            const float globalScale = 0.02f;
            int digit;
            readonly Graphic graphic;

            public ScoreDigit(float initialPosX, IInstance container, GuiPivotPoints pivot, Sprite sprite, string name, bool isVisible = false)
            {
                // Creating a digit also writes the shared cursor, setting posX to initialPosX.
                posX = initialPosX;
                graphic = CreateScore(container, sprite, pivot, new Point(posX, 0.29f), name, isVisible);
            }

            public void UpdateP1DigitOnGreen(int newDigit)
            {
                digit = newDigit;
                UpdateLeftSprite(GlassTableAtlas.GetGreenDigit(newDigit));
            }

            public void UpdateP1DigitOnRed(int newDigit)
            {
                digit = newDigit;
                UpdateLeftSprite(GlassTableAtlas.GetRedDigit(newDigit));
            }

            public void UpdateP2DigitOnGreen(int newDigit)
            {
                digit = newDigit;
                UpdateRightSprite(GlassTableAtlas.GetGreenDigit(newDigit));
            }

            public void UpdateP2DigitOnRed(int newDigit)
            {
                digit = newDigit;
                UpdateRightSprite(GlassTableAtlas.GetRedDigit(newDigit));
            }

            /// <summary>
            /// Switches to the sprite for the last digit stored, which is 0 for a digit never set.
            /// Position and visibility are unchanged.
            /// </summary>
            public void UpdateToGreen()
            {
                Sprite sprite = GlassTableAtlas.GetGreenDigit(digit);
                ChangeSpriteAndScale(sprite);
            }

            public void UpdateToRed()
            {
                var sprite = GlassTableAtlas.GetRedDigit(digit);
                ChangeSpriteAndScale(sprite);
            }

            void ChangeSpriteAndScale(Sprite sprite)
            {
                graphic.Sprite = sprite;
                // Scale is half the sprite's size times 0.02; for example, a 40 by 60 sprite gives
                // 0.4 by 0.6.
                graphic.LocalScale = new UnityEngine.Vector3(sprite.Size.Width/(SX) 2f*globalScale, sprite.Size.Height/(SX) 2f*globalScale);
            }

            Graphic CreateScore(IInstance container, Sprite sprite, GuiPivotPoints pivot, Point position, string name, bool isVisible)
            {
                var score = Graphic.Create(material: scoreMaterialis.Material,
                                           sprite: sprite,
                                           layer: Layers.Default,
                                           name: name,
                                           position: position,
                                           parent: container,
                                           pivot: pivot);
                score.LocalRotation = new UnityEngine.Vector3(0, 0, 180).ToQuaternion();
                score.LocalScale = new UnityEngine.Vector3(sprite.Size.Width/(SX) 2f*globalScale, sprite.Size.Height/(SX) 2f*globalScale);
                score.Visible = isVisible;
                return score;
            }

            void UpdateLeftSprite(Sprite sprite)
            {
                UpdateSprite(sprite);
                // After placing this digit, the cursor moves left by its scaled half width; a
                // 40-wide sprite moves it 0.4.
                posX = posX - sprite.Size.Width/(SX) 2f*globalScale;
            }

            void UpdateRightSprite(Sprite sprite)
            {
                UpdateSprite(sprite);
                posX = posX + sprite.Size.Width/(SX) 2f*globalScale;
            }

            void UpdateSprite(Sprite sprite)
            {
                ChangeSpriteAndScale(sprite);
                // The digit is placed at the cursor before the caller moves it, so the first digit
                // sits exactly at the reset position.
                graphic.SetLocalPositionX(posX);
                graphic.Visible = true;
            }
        }

        protected readonly ScoreDigit[] scoreDigits;
        protected Scorer.DigitColors currColor;

        protected PlayerScore(IMaterialis scoreMaterialis)
        {
            PlayerScore.scoreMaterialis = scoreMaterialis;
            // Fixed at five digits; index 0 holds the first character of the total's text.
            scoreDigits = new ScoreDigit[5];
        }

        /// <summary>
        /// Written by subclass SetPoints. Scorer reads it from both players to redraw the bar.
        /// </summary>
        public uint Total { get; protected set; }

        [PublicAPI]
        public virtual void SetPoints(uint points) { }

        [PublicAPI]
        public void UpdateForGreenColor()
        {
            // Returns early when the colour already matches, so repeated calls do not swap sprites
            // again.
            if (currColor == Scorer.DigitColors.Green) return;

            scoreDigits.ForEach(digit => { digit.UpdateToGreen(); });
            currColor = Scorer.DigitColors.Green;
        }

        [PublicAPI]
        public void UpdateForRedColor()
        {
            if (currColor == Scorer.DigitColors.Red) return;

            scoreDigits.ForEach(digit => { digit.UpdateToRed(); });
            currColor = Scorer.DigitColors.Red;
        }
    }
}
