/*
 * Runs a countdown timer widget that can play a tick sound while it counts and a claxon when it
 * runs out. The constructor attaches it to a parent, sets its scale, rotation and alpha, and wires
 * completion to the sound handling and then the caller's callback. Start puts both the base start
 * and the tick after a delay. A token that Stop increments lets a stop during that delay cancel
 * the pending start.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widget
{
    public partial class MultiplayerTimer : CountdownTimer
    {
        private readonly bool         playSound;
        private readonly ISoundEffect tickSfx;
        private float                 timesUpVolume;
        /// <summary>
        /// Start captures this counter's value. Any later Stop or Start changes it, which turns the
        /// pending delayed start into a no-op.
        /// </summary>
        private int                   startToken;

        public MultiplayerTimer(string name, int targetTime, IInstance parent = null, Action ended = null, float alpha = 0f,
                                Vector3 position = new Vector3(), Vector3? localScale = null, bool playSound = true,
                                Vector3 localPosition = new Vector3(), Quaternion localRotation = new Quaternion(),
                                bool redToGreen = false)
            : base(targetTime, null, redToGreen, name)
        {
            this.playSound = playSound;
            if (playSound)
                tickSfx = Effects.TickTock(false);

            // Sound handling runs before the caller's ended callback, which may be null.
            onComplete = () =>
            {
                OnTimerCompleted();
                ended.InvokeIfNotNull();
            };

            Parent = parent;
            // The two offsets are summed, so (1,0,0) plus (0,2,0) places the timer at (1,2,0).
            LocalPosition = position + localPosition;
            if (localScale.HasValue)
                LocalScale = localScale.Value;
            // An all-zero quaternion is no rotation at all, so the dial keeps its own.
            if (!localRotation.Equals(new Quaternion()))
                LocalRotation = localRotation;
            this.SetAlpha(alpha, true);
        }

        public void SetVolume(float tickVolume, float timesUpVolume = 1f)
        {
            // With playSound off there is no tick effect, so volumes are ignored.
            if (!playSound)
                return;

            this.timesUpVolume = timesUpVolume;
            tickSfx.VolumeMultiplier = tickVolume;
        }

        public void Start(float delay = 0f)
        {
            // Both the base start and the tick sound run only after the delay, so a Stop during
            // the delay cancels the later start.
            var token = ++startToken;
            Wait.For(delay).Then(() =>
            {
                // For example, Start(2) takes token 1, and a Stop one second later raises
                // startToken to 2, so this callback returns.
                if (token != startToken)
                    return;

                base.Start();

                if (!playSound)
                    return;

                tickSfx.Play(0f);
            });
        }

        public override void Stop()
        {
            startToken++;
            base.Stop();

            if (!playSound)
                return;

            tickSfx.Stop();
        }

        private void OnTimerCompleted()
        {
            if (!playSound)
                return;

            tickSfx.Stop();

            // Each completion creates a fresh claxon effect and plays it at the volume last given
            // to SetVolume.
            var timesUp = Effects.TimesUpClaxon();
            timesUp.VolumeMultiplier = timesUpVolume;
            timesUp.Play(0f);
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            ((IDisposable)tickSfx).DisposeIfNotNull();
        }
    }
}
