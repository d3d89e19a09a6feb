/*
 * Shows a tutorial finger cue that follows a demo bat on screen, built from four sprites: the
 * finger, a hold marker, a single ring and a double ring. The constructor hooks OnUpdate into the
 * per-frame update, and from then on every frame projects the bat through the camera into
 * orthographic screen space and pins the other three sprites to the finger's X and Y. Show,
 * FadeIn, Touch, Release and DoubleTap only change opacity, and they stop running tweens before
 * setting new ones. Dispose must be called to unhook the update handler and free the four
 * graphics.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial
{
    public class Finger : IDisposable
    {
        private readonly TutorialDemoBat bat;
        private readonly ICamera camera;
        private readonly Graphic doubleRing;
        private readonly Graphic fingerHold;
        private readonly Graphic graphic;

        /// <summary>
        /// The zOrder values 2 to 5 put the four sprites on separate layers, and the rings and hold
        /// marker use a middle-centre pivot so they sit centred on the finger's position.
        /// </summary>
        private readonly Graphic singleRing;

        public Finger(IMaterialis material, ICamera camera, TutorialDemoBat bat)
        {
            this.camera = camera;
            this.bat = bat;
            // The finger tracks the bat from construction until Dispose removes this handler.
            Context.Eventing.Update += OnUpdate;

            graphic = Graphic.Create(
            material.Material,
            LessonsAtlas.Finger, null, "Finger", zOrder: 5);
            fingerHold = Graphic
            .Create(
            material.Material,
            LessonsAtlas.FingerHold,
            null,
            "FingerHold",
            zOrder: 2,
            pivot: GuiPivotPoints.MiddleCentre);
            singleRing = Graphic
            .Create(
            material.Material,
            LessonsAtlas.SingleRing,
            null,
            "SingleRing",
            zOrder: 3,
            pivot: GuiPivotPoints.MiddleCentre);
            doubleRing = Graphic
            .Create(
            material.Material,
            LessonsAtlas.DoubleRings,
            null,
            "DoubleRing",
            zOrder: 4,
            pivot: GuiPivotPoints.MiddleCentre);
        }

        public void Dispose()
        {
            // The handler is removed before the graphics are disposed, so OnUpdate cannot run
            // against freed sprites.
            Context.Eventing.Update -= OnUpdate;
            graphic.DisposeIfNotNull();
            fingerHold.DisposeIfNotNull();
            singleRing.DisposeIfNotNull();
            doubleRing.DisposeIfNotNull();
        }

        /// <summary>
        /// Coroutine timeline: at 0 s the finger and single ring are shown; at 0.2 s the finger
        /// dims to 0.3 and the ring hides; at 0.4 s the finger is full and the double ring shows;
        /// at 0.6 s the double ring hides, the hold marker shows and the bat is shown; the
        /// coroutine ends at 0.8 s.
        /// </summary>
        public IEnumerator DoubleTap()
        {
            graphic.StopAllTweens(true);
            fingerHold.StopAllTweens(true);
            singleRing.StopAllTweens(true);
            doubleRing.StopAllTweens(true);
            // All four are first zeroed so the sequence starts from the same state whatever the
            // previous cue left behind.
            graphic.SetAlpha(0);
            fingerHold.SetAlpha(0);
            singleRing.SetAlpha(0);
            doubleRing.SetAlpha(0);
            graphic.SetAlpha(1);
            singleRing.SetAlpha(1);
            yield return new WaitForSeconds(0.2f);
            graphic.SetAlpha(0.3f);
            singleRing.SetAlpha(0);
            yield return new WaitForSeconds(0.2f);
            graphic.SetAlpha(1);
            doubleRing.SetAlpha(1);
            yield return new WaitForSeconds(0.2f);
            doubleRing.SetAlpha(0);
            fingerHold.SetAlpha(1);
            bat.Show(0.1f);

            yield return new WaitForSeconds(0.2f);
        }

        /// <summary>
        /// Fades the finger to full opacity, linear, with no delay, over 0.3 s.
        /// </summary>
        public void FadeIn()
        {
            graphic.StopAllTweens(true);

            graphic
            .FadeTo(
            1,
            null,
            iTween.EaseType.linear,
            0f,
            time: 0.3f
            );
        }

        /// <summary>
        /// Dims the bat, fades the finger out over 0.3 s, and hides the hold marker and single ring
        /// at once.
        /// </summary>
        public void Release()
        {
            bat.FadeTo(0.3f, 0);
            graphic.StopAllTweens(true);
            graphic
            .FadeTo(
            0,
            time: 0.3f
            );
            fingerHold.StopAllTweens(true);
            fingerHold.SetAlpha(0);
            singleRing.StopAllTweens(true);
            singleRing.SetAlpha(0);
        }

        /// <summary>
        /// Fades the finger to a dimmed 0.3 opacity rather than the full 1 used by Touch.
        /// </summary>
        public void Show()
        {
            graphic.StopAllTweens(true);
            graphic.FadeTo(0.3f, time: 0.3f);
        }

        /// <summary>
        /// The single ring appears at full opacity, then fades out after a 0.2 s delay over 0.3 s,
        /// so it flashes once per touch.
        /// </summary>
        public void Touch()
        {
            bat.Show(0.2f);
            graphic.StopAllTweens(true);
            graphic
            .FadeTo(
            1,
            time: 0.3f
            );
            fingerHold.StopAllTweens(true);
            fingerHold.SetAlpha(1);
            singleRing.StopAllTweens(true);
            singleRing.SetAlpha(1);
            singleRing
            .FadeTo(
            0,
            delay: 0.2f,
            time: 0.3f
            );
        }

        private void OnUpdate()
        {
            var pos = bat.Position;
            var temp = camera.WorldToScreenPoint(pos);
            // Example: a camera screen point (100, 300) with r = 0.5 and height 640 gives x = 50
            // and y = 640 − 150 = 490, flipping Y from bottom-up to top-down while keeping the
            // finger's own Z.
            var r = YScreen.D2TRatio;
            graphic.Position = temp
            .SetX(x => x * r)
            .SetY(y => YScreen.height - y * r)
            .SetZ(graphic.Z);

            // The hold marker sits 5 units (through the SY conversion) below the finger's Y, while
            // both rings share the finger's exact X and Y.
            fingerHold.Position = fingerHold.Position.SetXYZ(
            (x, y, z) => new Vector3(graphic.X, graphic.Y + (float)(SY)5f, z)
            );
            singleRing.Position = singleRing.Position.SetXYZ(
            (x, y, z) => new Vector3(graphic.X, graphic.Y, z)
            );
            doubleRing.Position = doubleRing.Position.SetXYZ(
            (x, y, z) => new Vector3(graphic.X, graphic.Y, z)
            );
        }
    }
}
