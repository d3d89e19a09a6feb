/*
 * Base for objects that steer a moving ball by pushing spin vectors through callbacks supplied to
 * Start, rather than touching the ball directly. Start stores the position, velocity, add-spin,
 * completion and target-report callbacks, enables the spinner and calls OnStart, which by default
 * runs one PeriodicSpin. PeriodicSpin hands the current velocity and a step counter to the
 * subclass's OnPeriodicSpin, and subclasses schedule further steps through StartPeriodicSpinTimer.
 * ConstrainSpin adjusts a proposed spin from the predicted landing point and reports that point.
 * Stop fires the completion callback once, then Dispose drops the callbacks.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public abstract class BallSpinner : IBallSpinner, IDisposable
    {
        private readonly float period;
        private readonly ReusableTimer timer;
        private Action<Vector3> addSpin;
        /// <summary>
        /// Step counter given to OnPeriodicSpin before it is incremented, so the first step sees 0.
        /// </summary>
        private int count;
        private bool enabled;
        private Func<Vector3> getPosition;
        private Func<Vector3> getVelocity;
        private Action spinComplete;
        private Action<Vector3> spinTargetPosition;
        /// <summary>
        /// Set only by Stop; once true, HitTable, PeriodicSpin and further Stop calls do nothing.
        /// </summary>
        private bool stopped;

        /// <summary>
        /// Moves the target along the line from position through spinTarget until z equals 4.496,
        /// keeping y. Example: position x=0, z=0 and target x=1, z=6 give slope 6, a z change of
        /// -1.504 and an x change of -0.2507, so the result is x=0.7493, z=4.496.
        /// </summary>
        private static Vector3 ConstrainTheSpinTargetToTheEndOfTheTable(Vector3 spinTarget, Vector3 position)
        {
            // now recalculate returned v by applying vector slope to current x
            var yk = spinTarget.z - position.z;
            var xk = spinTarget.x - position.x;

            var m = yk / xk;

            var differentialZ = 4.496f - spinTarget.z;

            var xkd = differentialZ / m;

            var correctedX = spinTarget.x + xkd;

            return new Vector3(correctedX, spinTarget.y, spinTarget.z + differentialZ);
        }

        protected BallSpinner(float period)
        {
            this.period = period;
            timer = new ReusableTimer();
        }

        public void Dispose()
        {
            enabled = false;
            timer.DisposeIfNotNull();
            addSpin = null;
            getPosition = null;
            getVelocity = null;
            spinComplete = null;
        }

        public void HitTable(IBall ball)
        {
            if (stopped)
                return;

            OnHitTable(ball);
        }

        public void Pause()
        {
            timer.Pause();
        }

        public void Resume()
        {
            timer.Resume();
        }

        public void Start(
            Func<Vector3> getPosition,
            Func<Vector3> getVelocity,
            Action<Vector3> addSpin,
            Action spinComplete,
            Action<Vector3> spinTargetPosition
        )
        {
            this.getPosition = getPosition;
            this.getVelocity = getVelocity;
            this.addSpin = addSpin;
            this.spinComplete = spinComplete;
            this.spinTargetPosition = spinTargetPosition;
            enabled = true;
            OnStart();
        }

        public void Stop()
        {
            if (stopped)
                return;

            // Set before the callback, so a Stop reached again from inside spinComplete returns
            // early.
            stopped = true;
            timer.Stop();

            if (spinComplete != null)
                spinComplete();

            // Runs after the callback, because Dispose nulls spinComplete.
            Dispose();
        }

        protected void AddSpin(float x, float y, float z)
        {
            AddSpin(new Vector3(x, y, z));
        }

        protected void AddSpin(Vector3 spin)
        {
            if (addSpin != null)
                addSpin(spin);
        }

        /// <summary>
        /// Predicts where velocity plus spin reaches height 2.498; near either side, spin away from
        /// that side is tripled and spin toward it zeroed. Example: targetX -2 (below -1.5) turns
        /// spin.x 0.4 into 1.2 and -0.4 into 0. The target reported below is computed from the
        /// unadjusted spin.
        /// </summary>
        protected Vector3 ConstrainSpin(Vector3 spin)  // e.g., if ball reaches within one meter to one side, don't allow spin in that direction
        {
            var velocity = getVelocity() + spin;
            var position = getPosition();
            var spinTarget = MotionCalculator.CalculateTargetPosition(position.x, position.y, position.z, 2.498f, velocity);
            var targetX = spinTarget.x;
            var maxLeft = -2.5f;
            var maxRight = 2.5f;

            if (targetX < maxLeft + 1f)
            {
                // can't spin towards them anymore!
                if (spin.x > 0f)
                    spin = spin.SetX(x => x * 3f);
                else if (spin.x < 0f)
                    spin = spin.SetX(0f);
            }
            else if (targetX > maxRight - 1f)
            {
                // can't spin towards them anymore!
                if (spin.x < 0f)
                    spin = spin.SetX(x => x * 3f);
                else if (spin.x > 0f)
                    spin = spin.SetX(0f);
            }

            if (spinTarget.z.Abs() < 1.5f) // close enough to the front, no spin!
                spin = spin.SetXYZ((x, y, z) => new Vector3(x, 0f, 0f));

            var correctedTarget = spinTarget;

            if (correctedTarget.z > 4.496f)
                correctedTarget = ConstrainTheSpinTargetToTheEndOfTheTable(correctedTarget, position);

            spinTargetPosition(correctedTarget);

            return spin;
        }

        protected Vector3 GetPosition()
        {
            if (getPosition == null)
                return Vector3.zero;

            return getPosition();
        }

        protected virtual void OnHitTable(IBall ball)
        {
        }

        protected abstract void OnPeriodicSpin(int count, Vector3 ballVelocity);

        protected virtual void OnStart()
        {
            PeriodicSpin();
        }

        protected void PeriodicSpin()
        {
            if (!enabled) return;

            if (getPosition == null || getVelocity == null || addSpin == null || spinComplete == null)
            {
                M.LogWarning("BallSpinner failing to add spin as one or more of its callbacks is null.");
                return;
            }

            if (stopped)
                return;

            OnPeriodicSpin(count++, getVelocity());
        }

        protected void SetTargetPosition(float x, float z, float y = 2.498f)
        {
            if (spinTargetPosition != null)
                spinTargetPosition(new Vector3(x, y, z));
        }

        protected void StartPeriodicSpinTimer()
        {
            // Subclasses call this after each step to schedule the next PeriodicSpin after period.
            timer.Start(period, PeriodicSpin);
        }
    }
}
