/*
 * Applies CPU side spin in two phases, each an ISpinner driven by the base timer through
 * OnPeriodicSpin. InitialSpinner adds the starting sideways force and then keeps changing it each
 * step until the ball's absolute z exceeds where it began or its height drops below 2.498. It then
 * hands its last force to a PostTableBounceSpinner, which adds sideways and z spin while halving
 * its step until the step is roughly zero, and finally calls Stop. A table hit switches to the
 * second phase early, with a z spin derived from the ball's velocity.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class CpuSideSpinner : BallSpinner
    {
        private readonly float periodForce;
        private ISpinner spinner;

        public CpuSideSpinner(float period, float periodForce, float initialForce) : base(period)
        {
            this.periodForce = periodForce;
            spinner = new InitialSpinner(this, initialForce, InitialSpinComplete);
        }

        protected override void OnHitTable(IBall ball)
        {
            base.OnHitTable(ball);

            if (spinner is PostTableBounceSpinner) // don't do it multiple times
                return;

            // No Update is called here; the timer the previous spinner scheduled leads to the next
            // OnPeriodicSpin, which now reaches this spinner.
            spinner = new PostTableBounceSpinner(this, 0f, periodForce, PostTableBounceSpinComplete, ball.Rigidbody.Velocity);
            spinner.Start();
        }

        /// <summary>
        /// count and ballVelocity are unused; the current spinner keeps its own state.
        /// </summary>
        protected override void OnPeriodicSpin(int count, Vector3 ballVelocity)
        {
            spinner.Update();
        }

        /// <summary>
        /// Replaces the base OnStart, so no immediate PeriodicSpin runs; InitialSpinner.Start adds
        /// the first spin and schedules the timer.
        /// </summary>
        protected override void OnStart()
        {
            spinner.Start();
        }

        private void InitialSpinComplete(float finalForce)
        {
            spinner = new PostTableBounceSpinner(this, finalForce, periodForce, PostTableBounceSpinComplete);
            spinner.Start();
            spinner.Update(); // start it off
        }

        private void PostTableBounceSpinComplete()
        {
            Stop();
        }

        private interface ISpinner
        {
            void Start();
            void Update();
        }

        private class PostTableBounceSpinner : ISpinner
        {
            private readonly Action onComplete;
            private readonly CpuSideSpinner p;
            private bool stopped;
            private float periodForce;
            private float x;

            public PostTableBounceSpinner(CpuSideSpinner parent, float initalForce, float periodForce, Action onComplete, Vector3 currentVelocity) : this(parent, initalForce, periodForce, onComplete)
            {
                // Example: z velocity 8 gives 2 before SwapSign.
                var zSpin = (currentVelocity.z / 4f).SwapSign();

                parent.AddSpin(new Vector3(0f, 0f, zSpin));
            }

            public PostTableBounceSpinner(CpuSideSpinner parent, float initalForce, float periodForce, Action onComplete)
            {
                p = parent;
                this.periodForce = periodForce;
                this.onComplete = onComplete;
                x = initalForce / 2; // start first shift at half the period
            }

            public void Start()
            {
            }

            public void Update()
            {
                if (stopped)
                    return;

                if (ShouldStop())
                {
                    stopped = true;
                    onComplete();
                    return;
                }

                // Example with final force -0.4 and periodForce 0.2: x starts at -0.2, steps add
                // spin (-0.4, 0, 0.2) then (-0.5, 0, 0.25) as periodForce falls to 0.1 then 0.05,
                // stopping once RoughlyEquals(0f, 2) holds.
                x -= periodForce;

                p.AddSpin(new Vector3(x, 0f, -x / 2f));
                periodForce *= .5f;
                p.StartPeriodicSpinTimer();
            }

            private bool ShouldStop()
            {
                return periodForce.RoughlyEquals(0f, 2);
            }
        }

        private class InitialSpinner : ISpinner
        {
            private readonly Action<float> onComplete;
            private readonly CpuSideSpinner p;
            private float longZ;

            private bool stopped;

            private float x;

            public InitialSpinner(CpuSideSpinner parent, float initialForce, Action<float> onComplete)
            {
                p = parent;
                this.onComplete = onComplete;
                x = initialForce;
            }

            public void Start()
            {
                // Records the starting absolute z that ShouldStop compares against.
                longZ = p.GetPosition().z.Abs();
                p.AddSpin(new Vector3(x, 0f, 0f));

                x = 0f; // zero out subsequent spins

                p.StartPeriodicSpinTimer();
            }

            public void Update()
            {
                if (stopped)
                    return;

                if (ShouldStop())
                {
                    stopped = true;
                    onComplete(x);
                    return;
                }

                // x accumulates, so each step adds a larger spin than the last. Example: initial
                // force 1 and periodForce 0.2 add 1, then -0.2, then -0.4, and the x at the
                // stopping check becomes the next phase's force.
                x -= p.periodForce;

                p.AddSpin(new Vector3(x, 0f, 0f));

                p.StartPeriodicSpinTimer();
            }

            private bool ShouldStop()
            {
                var position = p.GetPosition();
                var zExceedsOneSidedTableLength = position.z.Abs() > longZ;
                var yHasFallenToFloor = position.y < 2.498f; // the table height

                return zExceedsOneSidedTableLength || yHasFallenToFloor;
            }
        }
    }
}
