/*
 * Draws a two-player match scoreboard overlay: each player's points, games, name, country flag and
 * optional warning card, plus a small "glowstick" marker that slides between the two player rows.
 * The constructor builds every graphic under a nested pair of groups. The outer group is moved on
 * and off the top of the screen by Hide and Restore. The inner group slides in from the right
 * through Display or Expand and partly back out through Contract. Tweens are given names ("Fade",
 * "InnerTranslate", "GlowStickTranslate", "HideRestore") so each method can stop the matching
 * running tween before starting an opposite one.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Instance = Dalvitro.Unity.Widgets.Instance;

namespace Dalvitro.Unity.TTT.Scenes.Match.Views
{
    public class OverlayScorerView : IDisposable
    {
        private readonly Graphic glowstick;

        /// <summary>
        /// The X pair is the glowstick's horizontal position when expanded (X1) and when contracted
        /// (X2). The Y pair is its height on player 1's row (Y1) and player 2's row (Y2); with
        /// bottom-left pivots, player 1's row is the lower one.
        /// </summary>
        private readonly float glowstickX1  = (float)(SX)122f;
        private readonly float glowstickX2  = (float)(SX)129f;
        private readonly float glowstickY1  = (float)(SY)1f;
        private readonly float glowstickY2  = (float)(SY)58f;

        /// <summary>
        /// Child of instance that holds all visible content, so horizontal slides of this group
        /// never disturb the vertical hide/restore of its parent.
        /// </summary>
        private readonly OverlayGroup inner;

        private readonly OverlayGroup instance;
        private readonly Label        namePlayer1Label;
        private readonly Label        namePlayer2Label;
        private readonly Graphic      namePanelBot;
        /// <summary>
        /// Separate retained materials per player let each flag show its own texture while sharing
        /// one sprite; both are released in Dispose.
        /// </summary>
        private readonly IMaterialis  player1FlagMaterial;
        private readonly IMaterialis  player2FlagMaterial;
        private readonly Graphic      scorePlayer1Games;
        private readonly Graphic      scorePlayer1Points;
        private readonly Graphic      scorePlayer2Games;
        private readonly Graphic      scorePlayer2Points;

        /// <summary>
        /// Created lazily the first time a warning other than None arrives, then reused by swapping
        /// its sprite.
        /// </summary>
        private Graphic p1WarningCard;
        private Graphic p2WarningCard;

        #region Starndard impl

        public OverlayScorerView (IInstance parent)
        {
            // Starts at local y 8, the same value Restore and DisplayForRecovery return the group
            // to.
            instance = new OverlayGroup(
                "OverlayScorer",
                new SSize(455f, 140f),
                position: new SPoint(0f, 8f),
                parent: parent);

            inner = new OverlayGroup(
                "Inner",
                new SSize(455f, 140f),
                position: new SPoint(0f, 0f),
                parent: instance);

            var mat = Materials.OverlayScorerAtlas;

            //create 2 materialis for the 2 country flags
            player1FlagMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.Flag(0)).Retain();
            // Both flags begin with texture Flag(0); Display or DisplayForRecovery swaps in the
            // real country textures.
            player2FlagMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.Flag(0)).Retain();

            /**
             * Background
             */
            Graphic.Create(mat, ScorerAtlas.Circ,
                name: "Scores1",
                position: new SPoint(4f, 2f),
                parent: inner,
                pivot: GuiPivotPoints.BottomLeft);

            //Name panel
            namePanelBot = CreateNamePanel(mat, inner);

            /**
             * Small glowstick
             */
            glowstick = Graphic.Create(mat, ScorerAtlas.Chip,
                name: "glowstick",
                position: new Point(glowstickX1, glowstickY1),
                parent: inner,
                pivot: GuiPivotPoints.BottomLeft, zOrder: 4f, alpha: 0f);

            /**
             * Points
             */
            scorePlayer1Points = Graphic.Create(mat, new SSize(47f, 38f), UnityLayers.OrthoGui,
                name: "p1Points",
                position: new SPoint(19f, 26f),
                parent: inner,
                pivot: GuiPivotPoints.BottomLeft, zOrder: 2f, alpha: 0f);

            // Score graphics are 47x38 cells of the scorer atlas and start fully transparent;
            // UpdateGraphic sets the atlas cell and brings alpha to 1.
            scorePlayer2Points = Graphic.Create(mat, new SSize(47f, 38f), UnityLayers.OrthoGui,
                name: "p2Points",
                position: new SPoint(19f, 84f),
                parent: inner,
                pivot: GuiPivotPoints.BottomLeft, zOrder: 2f, alpha: 0f);

            /**
             * Games
             */
            scorePlayer1Games = Graphic.Create(mat, new SSize(47f, 38f), UnityLayers.OrthoGui,
                name: "p1Games",
                position: new SPoint(81f, 25f),
                parent: inner,
                pivot: GuiPivotPoints.BottomLeft, zOrder: 2f, alpha: 0f);

            // Games sit at x 81 beside the points at x 19; player 2's cells are about 56 to 58
            // units higher than player 1's.
            scorePlayer2Games = Graphic.Create(mat, new SSize(47f, 38f), UnityLayers.OrthoGui,
                name: "p2Games",
                position: new SPoint(81f, 81f),
                parent: inner,
                pivot: GuiPivotPoints.BottomLeft, zOrder: 2f, alpha: 0f);

            /**
             * Names
             */
            namePlayer1Label = Label.Create("P1Name", string.Empty,
                font: Assets.Fonts.CooperBlackBt, fontSize: (float)(SX)34f,
                parent: inner,
                position: new SPoint(148f, 39f),
                zindex: 4f + Label.AddZIndexDebugValue(0.100f),
                color: ColorExtensions.FromHex("e1e1e1"), width: (float)(SX)223f,
                textAnchor: TextAnchor2.MiddleLeft, alignment: TextAlignment2.Left,
                overflowX: TextOverflowX.ScaledThenHidden);

            // Names share font, width and overflow handling; ConstrainLabelText may later shrink
            // or truncate them after text is set.
            namePlayer2Label = Label.Create("P2Name", string.Empty,
                font: Assets.Fonts.CooperBlackBt, fontSize: (float)(SX)34f,
                parent: inner,
                position: new SPoint(148f, 95f),
                zindex: 4f + Label.AddZIndexDebugValue(0.100f),
                color: ColorExtensions.FromHex("e1e1e1"), width: (float)(SX)223f,
                textAnchor: TextAnchor2.MiddleLeft, alignment: TextAlignment2.Left,
                overflowX: TextOverflowX.ScaledThenHidden);

            /**
             * Flag
             */
            var sprite = FlagAtlas.Flag;
            // Both flags use the same sprite rectangle; only the material's texture differs, which
            // is what gives each player a different flag.
            Graphic.Create(player1FlagMaterial.Material, sprite,
                name: "P1Flag",
                position: new SPoint(378f, 24f),
                parent: inner,
                pivot: GuiPivotPoints.BottomLeft, zOrder: 8f, scale: 0.45f);

            sprite = FlagAtlas.Flag;
            Graphic.Create(player2FlagMaterial.Material, sprite,
                name: "P2Flag",
                position: new SPoint(378f, 80f),
                parent: inner,
                pivot: GuiPivotPoints.BottomLeft, zOrder: 8f, scale: 0.45f);

            /**
             * Misc
             */
            glowstick.SetAlpha(0f, false);

            // Content begins off screen to the right and stays hidden until Display or
            // DisplayForRecovery right-aligns it.
            inner.MoveOffScreenRight();
        }

        /// <summary>
        /// Builds a horizontally three-sliced panel so the left and right caps keep their pixels
        /// while a middle strip is stretched. Caps are 132 wide and the middle is 60, giving 132 +
        /// 60 + 132 = 324, which matches the panel width.
        /// </summary>
        private Graphic CreateNamePanel (Material material, IInstance parent)
        {
            var size = (Size)new SSize(324f, 124f);
            var textureSize = material.TextureSize();

            //The values below define the left and right caps and the baked center width horizontally. These
            //should never change and are hard coded here
            var w = size.Height;
            // Passing through SX before converting to float applies the same treatment as every
            // other horizontal measure in this class.
            var leftCap = (SX)132f;
            var centerWidth = (SX)60f;
            var rightCap = (SX)132f;

            var x0 = 0f;
            var x1 = (float)leftCap;
            var x2 = x1 + (float)centerWidth;
            var x3 = x2 + (float)rightCap;

            // Slices are sampled from the atlas starting at the Gun sprite's location; centerU is
            // the first column after the left cap.
            var u = ScorerAtlas.Gun.Location.x;
            var centerU = u + (float)leftCap;
            var v = ScorerAtlas.Gun.Location.y;

            // Two rows of six vertices, bottom at 0 and top at w (124), with each segment's
            // starting vertex carrying its UV rect. The center rect is only 1 texel wide, so that
            // single column is stretched across the 60-unit middle.
            var m = PlaneFromVertsAndUvsBuilder.Build(size,
                textureSize, GuiPivotPoints.BottomLeft,
                new[]
                {
                    new[]
                    {
                        new PixVert(x0, 0f,
                            new Rect(u, v, (float)leftCap, w)),

                        new PixVert(x1, 0f),

                        new PixVert(x1, 0f,
                            new Rect(centerU, v, 1f, w)),

                        new PixVert(x2, 0f),

                        new PixVert(x2, 0f,
                            new Rect(centerU, v, (float)rightCap, w)),

                        new PixVert(x3, 0f)
                    },

                    new[]
                    {
                        new PixVert(x0, w),

                        new PixVert(x1, w),

                        new PixVert(x1, w),

                        new PixVert(x2, w),

                        new PixVert(x2, w),

                        new PixVert(x3, w)
                    }
                });

            return Graphic.Create(material, m, size,
                name: "namePanelBot",
                position: new SPoint(130f, 8f),
                zOrder: 0f,
                parent: parent);
        }

        #endregion

        /// <summary>
        /// Collapses to a compact state. The inner group slides mostly off to the right, the
        /// glowstick shifts to X2, and the name panel and labels fade out. The fade starts after
        /// 0.2s and runs 0.3s, so it ends with the 0.5s slide. With animate false, every duration
        /// and delay is 0.
        /// </summary>
        public void Contract (bool animate)
        {
            AnimateOutInner(animate);

            var time = animate ? 0.5f : 0f;

            glowstick.MoveTo(easeType: iTween.EaseType.easeInOutQuad, isLocal: true,
                time: time,
                x: glowstickX2);

            time = animate ? 0.2f : 0f;

            var fadeTime = animate ? 0.3f : 0f;

            //Stop the fades, in the middle or after the animation restore the alpha
            namePanelBot.StopByName("Fade");
            // Stopping any running "Fade" first stops a half-finished Expand fade-in from
            // competing with this fade-out.
            namePlayer1Label.StopByName("Fade");
            namePlayer2Label.StopByName("Fade");


            namePanelBot.FadeTo(0f, easeType: iTween.EaseType.linear, delay: time, time: fadeTime, name: "Fade");

            namePlayer1Label.FadeTo(0f, easeType: iTween.EaseType.linear, time: fadeTime, delay: time, name: "Fade");

            namePlayer2Label.FadeTo(0f, easeType: iTween.EaseType.linear, delay: time, time: fadeTime, name: "Fade");
        }

        /// <summary>
        /// Full introduction for a new match. It resets all four score cells to 0 and clears
        /// nothing else: any existing warning cards stay, because Warnings.None leaves a card
        /// untouched. It then sets names and flags, fits the names, and slides the panel in over
        /// 0.5s.
        /// </summary>
        public void Display (string p1Name, string p2Name, int p1Country, int p2Country)
        {
            // reset score
            Update(new SimpleScoreCard(0, 0, 0, 0), Warnings.None, Warnings.None, true);

            namePlayer1Label.Text = p1Name;
            namePlayer2Label.Text = p2Name;

            #region country flags

            // Changing only the texture of the retained materials is enough, since the flag
            // graphics were built on these materials.
            player1FlagMaterial.SetMainTexture(Assets.Textures.Atlases.Flag(p1Country));
            player2FlagMaterial.SetMainTexture(Assets.Textures.Atlases.Flag(p2Country));

            #endregion

            // Must follow the Text assignment, because the fitting measures the label's current
            // width.
            ConstrainLabelText(namePlayer1Label);
            ConstrainLabelText(namePlayer2Label);

            AnimateInInner();
        }

        /// <summary>
        /// Rebuilds the overlay instantly: names and flags are set, the inner group is
        /// right-aligned with zero duration, and the outer group is snapped to y 8 even if it was
        /// hidden. Scores are left as they are for a later Update call.
        /// </summary>
        public void DisplayForRecovery (string p1Name, string p2Name, int p1Country, int p2Country)
        {
            namePlayer1Label.Text = p1Name;
            namePlayer2Label.Text = p2Name;

            player1FlagMaterial.SetMainTexture(Assets.Textures.Atlases.Flag(p1Country));
            player2FlagMaterial.SetMainTexture(Assets.Textures.Atlases.Flag(p2Country));

            ConstrainLabelText(namePlayer1Label);
            ConstrainLabelText(namePlayer2Label);

            AnimateInInner(false);

            ((Instance)instance).LocalY = (float)(SY)8f;
        }

        /// <summary>
        /// Releases the two retained flag materials, then disposes the children before the inner
        /// and outer groups.
        /// </summary>
        public void Dispose ()
        {
            player1FlagMaterial.ReleaseIfNotNull();
            player2FlagMaterial.ReleaseIfNotNull();
            glowstick.DisposeIfNotNull();
            namePanelBot.DisposeIfNotNull();
            scorePlayer1Games.DisposeIfNotNull();
            namePlayer1Label.DisposeIfNotNull();
            scorePlayer1Points.DisposeIfNotNull();
            scorePlayer2Games.DisposeIfNotNull();
            namePlayer2Label.DisposeIfNotNull();
            scorePlayer2Points.DisposeIfNotNull();
            inner.DisposeIfNotNull();
            instance.DisposeIfNotNull();
        }


        #region Mutators

        /// <summary>
        /// Reverse of Contract. The panel slides back in, the glowstick returns to X1, and the
        /// names and panel fade to full alpha over 0.3s with no delay, so they are visible before
        /// the 0.5s slide ends.
        /// </summary>
        public void Expand (bool animate)
        {
            AnimateInInner(animate);

            var time = animate ? 0.5f : 0f;

            glowstick.MoveTo(easeType: iTween.EaseType.easeInOutQuad, isLocal: true,
                time: time,
                x: glowstickX1);

            time = animate ? 0.3f : 0f;

            //Stop the fades, in the middle or after the animation restore the alpha
            namePanelBot.StopByName("Fade");
            namePlayer1Label.StopByName("Fade");
            namePlayer2Label.StopByName("Fade");

            namePanelBot.FadeTo(1f, easeType: iTween.EaseType.linear, time: time, name: "Fade");

            namePlayer1Label.FadeTo(1f, easeType: iTween.EaseType.linear, time: time, name: "Fade");

            namePlayer2Label.FadeTo(1f, easeType: iTween.EaseType.linear, time: time, name: "Fade");
        }


        /// <summary>
        /// Stopping "HideRestore" first cancels a running Restore so the two vertical moves cannot
        /// fight; onComplete runs when the 0.5s move ends.
        /// </summary>
        public void Hide (Action onComplete)
        {
            instance.StopByName("HideRestore");

            instance.MoveOffScreenTop(time: 0.5f, name: "HideRestore",
                onComplete: onComplete);
        }

        /// <summary>
        /// AnimateGlowStickMoveTo stops the previous "GlowStickTranslate" tween, so rapid turn
        /// changes retarget from wherever the glowstick currently is.
        /// </summary>
        public void MoveGlowStickToPlayer1 ()
        {
            // stop glowstick translate if we have any, internally in animators we have one that stops all tasks with that name
            AnimateGlowStickMoveTo(glowstickY1);
        }

        public void MoveGlowStickToPlayer2 ()
        {
            // stop glowstick translate if we have any, internally in animators we have one that stops all tasks with that name

            // Animate to P2 position
            AnimateGlowStickMoveTo(glowstickY2);
        }

        
        public void PauseAnimation ()
        {
        }

        /// <summary>
        /// Brings the outer group back to y 8 over 0.5s linearly, under the same tween name as Hide
        /// so either call cancels the other.
        /// </summary>
        public void Restore ()
        {
            instance.StopByName("HideRestore");

            instance.MoveTo(easeType: iTween.EaseType.linear, time: 0.5f, isLocal: true,
                y: (float)(SY)8f,
                name: "HideRestore");
        }

        public void ResumeAnimation ()
        {
        }

        /// <summary>
        /// Unlike the Move variants, this snaps to the row and fades the glowstick in, which is
        /// used when it was transparent, as it is after construction.
        /// </summary>
        public void RevealGlowStickForPlayer1 ()
        {
            AnimateGlowStickRevealAt(glowstickY1);
        }


        public void RevealGlowStickForPlayer2 ()
        {
            AnimateGlowStickRevealAt(glowstickY2);
        }

        /// <summary>
        /// Maps each player's points and games to atlas cells and cross-fades only the cells whose
        /// value changed. Warning cards are then shown or swapped per player.
        /// </summary>
        public void Update (ISimpleScoreCard scoreCard, Warnings p1Warning, Warnings p2Warning, bool animate)
        {
            UpdateGraphic(scorePlayer1Points, GetPointsTextureOffset(scoreCard.P1.Points), animate);
            UpdateGraphic(scorePlayer2Points, GetPointsTextureOffset(scoreCard.P2.Points), animate);

            UpdateGraphic(scorePlayer1Games, GetGamesTextureOffset(scoreCard.P1.Games), animate);
            UpdateGraphic(scorePlayer2Games, GetGamesTextureOffset(scoreCard.P2.Games), animate);


            DisplayWarningCard("P1WarningCard",
                p1Warning,
                new SPoint(-11f, 14f),
                ref p1WarningCard);

            DisplayWarningCard("P1WarningCard",
                p2Warning,
                new SPoint(-9f, 76f),
                ref p2WarningCard);
        }


        #endregion

        #region Utils

        /// <summary>
        /// Runs a 0.4s ease-in-out move of the local y to one of the two row heights.
        /// </summary>
        private void AnimateGlowStickMoveTo (float y)
        {
            glowstick.StopByName("GlowStickTranslate");

            glowstick.MoveTo(easeType: iTween.EaseType.easeInOutQuad, isLocal: true, time: 0.4f,
                y: y, name: "GlowStickTranslate");
        }

        /// <summary>
        /// The fade is started with a null name, so StopByName calls with "Fade" or
        /// "GlowStickTranslate" do not stop it.
        /// </summary>
        private void AnimateGlowStickRevealAt (float y)
        {
            //Move and fade in
            glowstick.SetLocalPositionY(y);
            glowstick.FadeTo(1f, easeType: iTween.EaseType.linear, time: 0.4f, name: null);
        }

        /// <summary>
        /// Shares the "InnerTranslate" name with AnimateOutInner, so stopping it first cancels an
        /// in-progress opposite slide.
        /// </summary>
        private void AnimateInInner (bool animate = true)
        {
            inner.StopByName("InnerTranslate");

            inner.RightAlignWithScreen(easeType: iTween.EaseType.easeInOutQuad,
                isLocal: true,
                time: animate ? 0.5f : 0f, margin: -(float)(SX)10f, name: "InnerTranslate");
        }

        private void AnimateOutInner (bool animate = true)
        {
            inner.StopByName("InnerTranslate");

            // Target x = usable right edge minus panel width (455) plus 295, which leaves about
            // the left 160 units of the panel on screen: the scores and glowstick.
            inner.MoveTo(easeType: iTween.EaseType.easeInOutQuad, isLocal: true,
                time: animate ? 0.5f : 0f,
                x: Lanrimex.Unity.Core.YScreen.Usable.Right - inner.Size.Width + (float)(SX)295f,
                name: "InnerTranslate");
        }


        /// <summary>
        /// Two-stage fit. If the text is wider than 240, the font drops from 34 to 30 and the label
        /// is raised by 4 to stay centred on its row. If it is then still wider than 318,
        /// characters are removed one at a time until the width is at most 218, and "..." is
        /// appended.
        /// </summary>
        private void ConstrainLabelText (Label label)
        {
            var fixedLabelSize = (float)(SX)240f;

            // A lambda so each check re-reads the width after FontSize or Text has changed.
            Func<float> labelSize = () => label.Size.Width;

            if (labelSize() > fixedLabelSize)
            {
                label.FontSize = (float)(SX)30f;

                label.LocalY = label.LocalY + (float)(SY)4f;
            }

            fixedLabelSize = (float)(SX)318f;

            if (labelSize() <= fixedLabelSize) return;

            fixedLabelSize -= (float)(SX)100f;

            var textLength = label.Text.Length;

            // The width is re-measured after every single-character cut; the 100-unit margin below
            // 318 leaves room for the appended "...".
            while (labelSize() > fixedLabelSize)
                label.Text = label.Text.Substring(0, --textLength);

            label.Text = label.Text + "...";
        }

        private void DisplayWarningCard (string name, Warnings warning, Point position, ref Graphic graphic)
        {
            // None returns early without hiding an existing card, so a card stays visible once
            // shown.
            if (warning == Warnings.None) return;

            // Yellow picks the yellow sprite; every other non-None value shows the red one.
            var sprite = warning == Warnings.Yellow ? ScorerAtlas.YellowCard : ScorerAtlas.RedCard;

            if (graphic == null)
            {
                graphic = Graphic.Create(Materials.OverlayScorerAtlas, sprite,
                    name: name,
                    position: position,
                    parent: inner,
                    zOrder: 0f);

                // Rotated to 344 degrees, that is 16 degrees clockwise, giving the card a tilted
                // look; a reused card keeps this rotation.
                graphic.SetLocalRotationZ(344f);
            }
            else
                graphic.Sprite = sprite;
        }


        /// <summary>
        /// Games cells run in one atlas row at y 434, 47 apart starting at x 283; for example,
        /// games 2 gives x = 283 + 94 = 377.
        /// </summary>
        private static SPoint GetGamesTextureOffset (int games)
        {
            var x = 283 + 47 * games;
            var y = 434;


            return new SPoint(x, y);
        }

        /// <summary>
        /// Points 0 to 9 use the row at y 479 with x = 1 + 47·points, so 3 gives (142, 479). Points
        /// from 10 upward restart at x 1 on the row at y 436, so 12 gives (95, 436).
        /// </summary>
        private static SPoint GetPointsTextureOffset (int points)
        {
            if (points < 10)
            {
                var x = 1 + 47 * points;

                var y = 479;

                return new SPoint(x, y);
            }
            else
            {
                var x = 1 + 47 * (points - 10);

                var y = 436;

                return new SPoint(x, y);
            }
        }

        /// <summary>
        /// Returns at once when the cell is already shown, so unchanged scores do not blink.
        /// </summary>
        private static void UpdateGraphic (Graphic graphic, SPoint textureOffset, bool animate = true)
        {
            if (graphic.SpritePosition.Equals((Point)textureOffset)) return;

            // Stops any running fade so an earlier cross-fade cannot later overwrite this new
            // cell.
            graphic.StopByName("Fade");

            if (animate)
            {
                graphic
                    .FadeTo(0f, easeType: iTween.EaseType.linear, time: .5f, name: "Fade",
                        onComplete: () =>
                        {
                            // The cell is swapped only while the graphic is fully transparent,
                            // after a 0.5s fade-out. A 0.25s pause and a 0.5s fade-in follow,
                            // making 1.25s in total.
                            graphic.SpritePosition = textureOffset;

                            graphic.FadeTo(1f, easeType: iTween.EaseType.linear, delay: .25f, time: .5f, name: "Fade");
                        });
            }
            else
            {
                // Without animation the cell is set directly and alpha is forced to 1, which also
                // makes the initially transparent score graphics visible.
                graphic.SpritePosition = textureOffset;

                graphic.SetAlpha(1f, false);
            }
        }

        #endregion
    }
}
