/*
 * Shows a single instance as a target at a requested point for a fixed time, then shrinks and
 * fades it out and parks it at a hidden spot. UpdatePosition plays a sound, grows the target in
 * and flashes it, subscribes to per-frame updates and sets a deadline. OnUpdate waits for that
 * deadline, then hides and parks the target and calls onMoved. A hit from either player grows and
 * fades the target before calling the supplied callback. The displayed flag blocks new positions
 * until the fade-out, a hit or ExtraTime clears it.
 */
using System;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Behaviours;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Targets;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets
{
    public class IceTargetWidget : YObject, ITargetWidget
    {
        /// <summary>
        /// Milliseconds passed to AddMilliseconds, so each showing lasts 5 seconds.
        /// </summary>
        const int displayFor = 5000;
        readonly ITargetBoundsProvider boundsProvider;
        /// <summary>
        /// Parking spot at (0, 100, 0), used whenever the target is hidden.
        /// </summary>
        readonly Vector3 defaultPosition;
        readonly IInstance instance;
        readonly IMaterialis material;
        readonly Action onMoved;
        readonly HalfTableFader shapeFader;
        /// <summary>
        /// Deadline that OnUpdate checks each frame while subscribed.
        /// </summary>
        DateTime displayUntil;
        bool displayed;
        readonly Flasher flasher;

        public IceTargetWidget(IDisposer disposer,
                               ITargetBoundsProvider boundsProvider,
                               IInstance instance,
                               Action onMoved) : base(disposer)
        {
            this.boundsProvider = boundsProvider;
            this.instance = instance;
            this.onMoved = onMoved;

            material = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.GlassTable.Targets)
                       .RetainAndReleaseWith(this);
            // Places the glass material ten steps past the CpuBat queue.
            material.RenderQueue = RenderQueue.CpuBat + 10;
            instance.AddMaterial(material);
            instance.Layer = Layers.Colliders;
            // The target starts parked but enabled, and UpdateBounds then computes Bounds for the
            // parked point before any position arrives.
            instance.Position = defaultPosition = new Vector3(0f, 100f, 0f);
            instance.Enable();
            shapeFader = new HalfTableFader(material.Material).DisposeWith(this);
            // Uses the outer disposer, not this widget.
            flasher = new Flasher(instance, 3, .35f, 1f, .6f).DisposeWith(disposer);
            UpdateBounds();
        }

        public ITargetBounds Bounds { get; private set; }
        public bool Enabled => instance.Enabled;
        public Vector3 Position => instance.Position;

        public void AnimateDrop()
        {
            // Cancels the display timer first so the OnUpdate fade-out cannot fire during or after
            // the drop.
            UnsubscribeFromUpdate();

            if (!instance.StillExists)
                return;

            instance.MoveAdd(time: 0.3f, y: -3f,
                             onComplete: () =>
                             {
                                 Disable();
                                 // Restores the height removed by the 3-unit drop, so the hidden
                                 // instance keeps its old Y.
                                 instance.Y += 3f;
                             });
        }

        public void Disable() => instance.Disable();

        public void Enable() => instance.Enable();

        public void ExtraTime()
        {
            // Hides and parks the target at once and clears displayed, so the next UpdatePosition
            // shows it again.
            instance.Disable();
            instance.Position = defaultPosition;
            UnsubscribeFromUpdate();
            displayed = false;
        }

        public ITargetBounds GetBoundsFor(float x, float y) => boundsProvider.Get(x, y);
        public ITargetBounds GetBoundsFor(Point point) => boundsProvider.Get(point.x, point.y);

        /// <summary>
        /// The multiplier is ignored: both players' hits use the same animation.
        /// </summary>
        public void HitByP1(byte multiplier,
                            Action oc) => OnHit(oc);

        public void HitByP2(Action oc) => OnHit(oc);

        public void UpdatePosition(Point p)
        {
            // Ignores new positions while shown; the fade-out in OnUpdate, a hit or extra time
            // clears the visible state.
            if (displayed)
                return;

            // Skips the move only when both axes are already within 0.00001 of the target.
            if (instance.X.RoughlyEquals(p.x, 5) && instance.Y.RoughlyEquals(p.y, 5))
                return;

            Audio.Sfx.Effects.GTFreezeGlisten().Play();
            displayed = true;
            // Stops any running fade, drop or grow tween so it cannot override the new placement.
            instance.StopAllTweens();
            instance.Position = new Vector3(p.x, p.y, instance.Position.z);
            instance.LocalScale = new Vector3(1, 1, 1);
            // Restores full alpha after an earlier fade.
            material.Material.color = material.Material.color.SetA(1);
            UpdateBounds();
            SubscribeToUpdate();
            // For example, shown at time T, OnUpdate starts the fade-out on the first frame at or
            // after T + 5000 ms.
            displayUntil = UtcClock.Now.AddMilliseconds(displayFor);
            instance.LocalScale = new Vector3(0, 0, 0);

            // Grows from zero to full size over 0.2 s, then starts the flash without waiting for
            // it.
            instance.ScaleTo(scale: new Vector3(1, 1, 1), time: .2f, easeType: iTween.EaseType.linear,
                             onComplete: () => flasher.Flash().Asynchronously());
        }

        /// <summary>
        /// Returns until the deadline, then unsubscribes so this runs once. It shrinks and fades
        /// the target over 0.2 s, then parks it, recomputes Bounds, clears displayed and reports
        /// the move.
        /// </summary>
        protected override void OnUpdate()
        {
            if (UtcClock.Now < displayUntil)
                return;

            UnsubscribeFromUpdate();

            instance.ScaleTo(scale: new Vector3(0, 0, 0), time: .2f, easeType: iTween.EaseType.linear);
            instance.FadeTo(alpha: 0f, time: .2f, onComplete: () =>
            {
                instance.Position = defaultPosition;
                instance.Disable();
                UpdateBounds();
                displayed = false;
                onMoved();
            });
        }

        void FadeShape(float time,
                       float to,
                       float? from = null) => shapeFader.Start(time, to, from);

        /// <summary>
        /// Cancels the timer and tweens so no fade-out runs alongside the hit. It fades the
        /// material over 0.4 s while growing to 1.4 over 0.7 s. When the growth ends it hides the
        /// target where it stands, clears displayed and calls oc.
        /// </summary>
        void OnHit(Action oc)
        {
            UnsubscribeFromUpdate();
            instance.StopAllTweens();

            FadeShape(.4f, 0f);

            instance.ScaleTo(scale: new Vector3(1.4f, 1.4f, 1.4f), time: .7f, easeType: iTween.EaseType.linear,
                             onComplete: () =>
                             {
                                 instance.Disable();
                                 displayed = false;
                                 oc();
                             });
        }

        /// <summary>
        /// Bounds depend only on the current x and y.
        /// </summary>
        void UpdateBounds() => Bounds = boundsProvider.Get(instance.Position.x, instance.Position.y);
    }
}
