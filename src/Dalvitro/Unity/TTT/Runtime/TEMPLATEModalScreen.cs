/*
 * A modal screen that slides down from the top to enter and shrinks, fades and moves by ExitOffset
 * to leave. Its horizontal position is set from its body text. Its mesh is a two-row grid with a
 * left edge column and a seam at that edge. SetBodyText needs the constructor that takes a
 * TextLabel, since the other constructor leaves _bodyText unset.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TEMPLATEModalScreen : ModalScreen
    {
        private readonly TextLabel _bodyText;

        public TEMPLATEModalScreen(string headerText,
            float x,
            float z,
            TextLabel bodyText,
            ModelLayer parent = null,
            float y = 0f)
            : base(headerText, x, z, parent, y)
        {
            _bodyText = bodyText;
        }

        public TEMPLATEModalScreen(string headerText,
                float x,
                float z,
                ModelLayer parent = null,
                float y = 0f)
            : base(headerText, x, z, parent, y)
        {
        }

        public override ModalScreen EnterFromTop(float delay = 0f, float time = 0.4f, bool fade = true, Action completeHandler = null)
        {
            // Fading is optional; the slide runs either way.
            if (fade)
            {
                ZiTween.FadeIn(this, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
            }

            SetDepth(0f);
            // The target is the screen top minus the modal height; with Top 10 and ModalHeight 3
            // the modal moves to 7.
            var targetY = ScreenMetrics.Bounds.Top - ModalHeight;
            ZiTween.MoveTo(this, delay, iTween.EaseType.easeInOutQuad, null, null, time, targetY, null, null,
                           iTween.LoopType.none, completeHandler, null);
            return this;
        }

        public override ModalScreen ExitAnimation(float delay = 0f, float time = 0.4f, Action completeHandler = null)
        {
            // Scale and fade start together with the move, but only the move receives delay, time
            // and the completion handler.
            ZiTween.ScaleTo(this, null, iTween.EaseType.linear, null, null, 0f, null, iTween.LoopType.none, null);
            ZiTween.FadeOut(this, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
            SetDepth(0f);
            ZiTween.MoveBy(this, delay, iTween.EaseType.linear, time, ExitOffset, null, iTween.LoopType.none, completeHandler);
            return this;
        }

        public override ModalScreen FadeInAnimation(float delay = 0f, float time = 0.4f)
        {
            ZiTween.FadeIn(this, delay, iTween.EaseType.linear, time, null, iTween.LoopType.none, null);
            return this;
        }

        public override void SetBodyText(string text)
        {
            _bodyText.Text = text;
            ModelTween.SetVisible(this, true);
            // Right-aligns the modal: with screen width 1024, text width 300 and RightMargin 20,
            // PositionX becomes 704.
            base.PositionX = -(_bodyText.Size.Width + RightMargin) + ScreenMetrics.Width;
        }

        public override void SetButtons(string[] labels)
        {
        }

        protected override Mesh CreateMesh(DTO.TexturePreset preset)
        {
            var width = Size.Width;
            var height = Size.Height;
            // The left edge width is 36 scaled for the screen; divider is the width of the seam's
            // Rect.
            var edge = ScreenScale.Scale(36f);
            const float divider = 1f;

            var rows = new GridPoint[2][];
            // The top row has x positions 0, edge, edge and width. The repeated edge makes a
            // zero-width column, whose Rect starts 2 before edge.
            rows[0] = new[]
                {
                    new GridPoint(0f, 0f, new Rect(0f, 0f, edge, height)),
                    new GridPoint(edge, 0f),
                    new GridPoint(edge, 0f, new Rect(edge - 2f, 0f, divider, height)),
                    new GridPoint(width, 0f)
                };
            // The bottom row repeats the same x positions at full height, so both rows have four
            // points each.
            rows[1] = new[]
                {
                    new GridPoint(0f, height),
                    new GridPoint(edge, height),
                    new GridPoint(edge, height),
                    new GridPoint(width, height)
                };

            return GridMeshBuilder.Build(Size, preset, PlaneOrientation.UpperLeft, rows);
        }
    }
}
