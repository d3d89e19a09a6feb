/*
 * Keeps a target on a fixed lifetime. After Begin, a reusable timer runs for ttl seconds, then the
 * target animates out, fades in at a new random spot, and the wait starts again. A hit stops the
 * timer and, once the hit animation ends, runs the same reposition-and-wait cycle. Pausing pauses
 * the timer, and a wait asked for during a pause is held in resumeAction and started on resume.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Targets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    public class DecayingTargetPlacer : TargetPlacer
    {
        private readonly ReusableTimer timer;
        private readonly float ttl;
        /// <summary>
        /// Holds WaitThenHide when a wait was requested while paused; it is cleared once the timer
        /// actually starts.
        /// </summary>
        private Action resumeAction;

        public DecayingTargetPlacer(Target target, float ttl, Point min, Point max, Func<Circle, bool> validatePos)
            : base(target, min, max, validatePos)
        {
            this.ttl = ttl;
            timer = new ReusableTimer();
        }

        public override void Begin()
        {
            WaitThenHide();
        }

        protected override void OnDispose()
        {
            timer.DisposeIfNotNull();
        }

        protected override void OnHit()
        {
            timer.Stop();
            target.AnimateOutForHit(ShowThenWaitThenHide);
        }

        protected override void OnPause()
        {
            timer.Pause();
        }

        protected override void OnResume()
        {
            // The deferred wait is run before timer.Resume, so a freshly started timer is not
            // resumed a second time.
            base.OnResume();
            resumeAction.InvokeIfNotNull();
            timer.Resume();
        }

        private IEnumerator RandomlyPosition()
        {
            yield return RandomlyPosition((x, y) => { target.FadeInAt(x, y); }).Asynchronously();
        }

        private void ShowThenWaitThenHide()
        {
            Start.Call(RandomlyPosition)
                .Then(WaitThenHide).Run(null);
        }

        private void WaitThenHide()
        {
            if (paused)
            {
                resumeAction = WaitThenHide;
                return;
            }

            resumeAction = null;

            timer.Start(ttl, () => { target.AnimateOut(ShowThenWaitThenHide); });
        }
    }
}
