/*
 * Runs the human serve. Enable parks the ball at ServePos with the given X, turns off its gravity
 * and fades it. BatMoved then keeps the ball on the bat's X, and marks the serve ready once the
 * bat is pulled back past z -5.8, restoring full alpha. When tosses are allowed, a double tap on a
 * ready ball launches it upward. BallHit then turns gravity back on and records Advanced for a
 * tossed serve or Basic otherwise. Enable must come before the other calls, because they use the
 * ball and callbacks it stores.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    using System;
    using Dalvitro.Unity.Behaviours.Inputs;
    using Extensions;
    using UnityEngine;
    using Widgets;
using Dalvitro.Unity.Extensions;

    public class HumanBallServer : IDisposable
    {
        private readonly bool allowTossedServes;
        private readonly DoubleTapGesture doubleTapGesture;

        public HumanBallServer(bool allowTossedServes)
        {
            this.allowTossedServes = allowTossedServes;
            doubleTapGesture = new DoubleTapGesture(OnBallTossed);
        }

        /// <summary>
        /// Detects two input detections within 0.5 seconds and then calls onDetected.
        /// </summary>
        private class DoubleTapGesture : IDisposable
        {
            private readonly IInput input;
            private readonly Action onDetected;
            private readonly ReusableTimer timer;
            private bool enabled;
            private bool waiting;

            public DoubleTapGesture(Action onDetected)
            {
                this.onDetected = onDetected;
                input = InputFactory.Create();
                timer = new ReusableTimer();
            }

            public void Disable()
            {
                // Disable does nothing when already disabled. Otherwise it goes through Dispose,
                // which also disposes the timer.
                if (!enabled) { return; }

                Dispose();
            }

            public void Dispose()
            {
                enabled = false;
                waiting = false;
                Context.Eventing.Update -= OnUpdate;
                timer.DisposeIfNotNull();
            }

            public void Enable()
            {
                if (enabled) { return; }

                enabled = true;
                waiting = false;
                Context.Eventing.Update += OnUpdate;
            }

            private void OnUpdate()
            {
                // A first tap sets waiting and starts the 0.5-second timer. A second tap before it
                // expires stops the timer and fires. If the timer expires first, the next tap
                // starts over.
                if (!input.Detected) { return; }
                if (!enabled) { return; }

                if (waiting)
                {
                    timer.Stop();
                    waiting = false;
                    this.onDetected.InvokeIfNotNull();
                }
                else
                {
                    waiting = true;
                    timer.Start(0.5f, () => { waiting = false; });
                }
            }
        }

        /// <summary>
        /// Only Y and Z are fixed here. Enable replaces X with the ballX passed in.
        /// </summary>
        public static readonly Vector3 ServePos = new Vector3(0, 3.5f, -5);

        private IBall ball;
        private bool ballTossed;
        private bool enabled;
        private Action onBallTossed;
        private Action onNotReadyToServe;
        private Action onReadyToServe;
        private bool ready;
        private bool trackMovement;

        public bool BallShouldNotFollowBat { get; set; }

        public void BallHit()
        {
            // Movement tracking stops even when the server is disabled or has no ball.
            trackMovement = false;

            if (!enabled) { return; }
            if (ball == null) { return; }

            ball.Rigidbody.UseGravity = true;
            ball.EnableTrail();
            // Tossed serves count as Advanced; serves hit straight from the hover count as Basic.
            ball.ServiceType = ballTossed ? Widgets.ServiceType.Advanced : Widgets.ServiceType.Basic;
        }

        public void BatMoved(Vector3 batPos)
        {
            if (!enabled) { return; }
            if (!trackMovement) { return; }
            if (ball == null) { return; }

            // The ready state is reached only by pulling the bat back past z -5.8. It then stays
            // set, so the ready callback fires once per Enable.
            if (!ready &&
                batPos.z < -5.8f)
            {
                ReadyToServe();
            }

            // Only X follows the bat. The ball keeps its Y and Z.
            if (!BallShouldNotFollowBat)
            {
                ball.X = batPos.x;
            }
        }

        public void Disable()
        {
            ball.AjustRenderQueueForRallying();
            doubleTapGesture.Disable();
            enabled = false;
        }

        public void Dispose()
        {
            doubleTapGesture.DisposeIfNotNull();
            onBallTossed = null;
            onNotReadyToServe = null;
            onReadyToServe = null;
        }

        public void Enable(IBall ball, float ballX, Action onReady, Action onNotReady, Action onTossed)
        {
            onReadyToServe = onReady;
            onNotReadyToServe = onNotReady;
            onBallTossed = onTossed;
            this.ball = ball;
            enabled = true;
            trackMovement = true;
            // Resets the per-serve flags, so each Enable starts a fresh serve that is not ready
            // and not tossed.
            ballTossed = false;
            ready = false;

            ReduceBallAlpha();
            ball.AjustRenderQueueForServing();
            ball.DisableTrail();
            ball.ResetForces();
            // With gravity off, the ball hovers at the serve position until it is tossed or hit.
            ball.Rigidbody.UseGravity = false;
            ball.Position = ServePos.SetX(ballX);
            ball.Enable();

            // Tosses are only possible when the match allows them; Resume applies the same check.
            if (allowTossedServes)
            {
                doubleTapGesture.Enable();
            }
        }

        public void Pause()
        {
            // This disables the gesture whatever allowTossedServes is set to.
            doubleTapGesture.Disable();
        }

        public void Resume()
        {
            if (!allowTossedServes) { return; }

            doubleTapGesture.Enable();
        }

        private void NotReadyToServe()
        {
            ready = false;
            ReduceBallAlpha();
            onNotReadyToServe.InvokeIfNotNull();
        }

        private void OnBallTossed()
        {
            // A toss is accepted once per Enable, and only after the bat has reached the ready
            // position.
            if (!enabled) { return; }
            if (ballTossed) { return; }
            if (!ready) { return; }

            ballTossed = true;
            // Stopping tracking keeps BatMoved from moving the ball sideways while it flies.
            trackMovement = false;
            ball.ResetForces();
            ball.Rigidbody.IsKinematic = false;
            ball.Rigidbody.UseGravity = true;
            ball.Rigidbody.AddForce(0, 4.5f, 0);
            onBallTossed.InvokeIfNotNull();
        }

        private void ReadyToServe()
        {
            ready = true;
            ball.SetAlpha(1);
            onReadyToServe.InvokeIfNotNull();
        }

        private void ReduceBallAlpha()
        {
            ball.SetAlpha(0.35f);
        }
    }
}
