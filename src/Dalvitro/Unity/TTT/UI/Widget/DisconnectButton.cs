/*
 * Shows a top-right disconnect icon that slides vertically between off screen and a resting y of 3
 * units, and can also fade in and out. The visible flag stops Display, Hide and Restore from
 * repeating their slide. It also gates clicks, so the click action runs only while the flag is
 * set. The material is retained on creation and released on Dispose.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using YScreen = Lanrimex.Unity.Core.YScreen;
using Point = Dalvitro.Unity.Point;

namespace Dalvitro.Unity.TTT.UI.Widget
{
    public class DisconnectButton : IDisconnectButton
    {
        private readonly IOverlay instance;
        private readonly IMaterialis material;
        private readonly Action onClick;
        private bool visible;

        public static IDisconnectButton Create(IInstance parent, Action onClick)
        {
            return new DisconnectButton(parent, onClick);
        }

        private DisconnectButton(IInstance parent, Action onClick)
        {
            this.onClick = onClick;
            material = new Materialis(
                Shaders.AlphaSelfIllumAlphaCombine,
                Textures.Disconnect).Retain();

            // The group is anchored at the usable screen's right edge minus 10 units. The
            // graphic's top-right pivot at (0,0) makes the icon extend left and down from that
            // point.
            instance = new OverlayGroup(
                "DisconnectButton", null, new Point(YScreen.Usable.Right - (float)(SX)10f, (float)(SY)3f),
                parent);

            instance
                .AddGraphic(
                    material.Material,
                    pivot: GuiPivotPoints.TopRight,
                    position: new Point(),
                    zOrder: 2f)
                .MakeClickable(OnClick);

            // The icon starts off the top with visible false, so Display, Restore or a completed
            // FadeIn is needed before clicks do anything.
            instance.MoveOffScreenTop();
        }

        public void Display()
        {
            if (visible)
            {
                return;
            }

            visible = true;
            instance.MoveTo(
                time: .5f,
                y: (float)(SY)3f);
        }

        public void Dispose()
        {
            instance.Dispose();
            material.ReleaseIfNotNull();
        }

        /// <summary>
        /// Any running slide or fade is stopped first. Visible is set only when the fade completes,
        /// so clicks during the fade-in are ignored.
        /// </summary>
        public void FadeIn(float time)
        {
            instance.StopAllTweens(true);
            instance.FadeTo(
                alpha: 1f,
                time: time,
                onComplete: () => { visible = true; });
        }

        public void FadeOut(float time)
        {
            // Visible is cleared immediately, so clicks stop working at once even while the icon
            // is still fading.
            visible = false;
            instance.StopAllTweens(true);

            instance.FadeTo(
                alpha: 0f,
                time: time);
        }

        public void Hide()
        {
            if (!visible)
            {
                return;
            }

            instance.StopAllTweens(true);

            visible = false;
            // Slides to y = -73 units, moving the icon out of view upward.
            instance.MoveTo(
                time: .5f,
                y: -(float)(SY)73f);
        }

        public void Restore()
        {
            if (visible)
            {
                return;
            }

            visible = true;
            // Uses the same target y as Display but with isLocal set. Unlike Hide, neither method
            // stops running tweens first.
            instance.MoveTo(
                time: .5f,
                isLocal: true,
                y: (float)(SY)3f);
        }

        private void OnClick()
        {
            if (visible)
            {
                onClick();
            }
        }
    }
}
