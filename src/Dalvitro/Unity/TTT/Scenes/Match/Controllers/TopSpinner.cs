/*
 * Simulates top spin by rewriting a ball's velocity through caller-supplied callbacks. Start
 * scales horizontal speed by a power derived from the constructor's value and the target's
 * distance from the net, raises the launch until it clears the net, and subscribes to the update
 * event. OnUpdate then steers the vertical speed up to three times so the arc dips onto the
 * target. HitTable or Stop ends the spin, and Dispose must run to unsubscribe.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers 
{
    using System;
    using CpuScripts.Shots.Returns;
    using Extensions;
    using UnityEngine;
using Dalvitro.Unity.Extensions;

    public class TopSpinner : ITopSpinner
    {
        /// <summary>
        /// Negated endMultiplier; multiplying position.z by it gives the ball's progress along its
        /// direction of travel.
        /// </summary>
        private readonly int targetEndMultiplier;
        private int count;
        private float divisor;
        private Func<Vector3> getPosition;
        private Func<Vector3> getVelocity;
        private float initialPower;
        private Action onComplete;
        private bool paused;
        private float power;
        private float spinAtZ;
        private bool started;
        private Vector3 target;
        private Action<Vector3> updateVelocity;

        public TopSpinner(float power, int endMultiplier)
        {
            this.initialPower = power;
            // Maps the value into 1..2, so 0.5 becomes 1.5; a result of 1 means no spin.
            this.power = power.Floor().UnitScaleToRange(1f, 2f);
            targetEndMultiplier = endMultiplier * -1;
        }

        public float Power
        {
            get { return initialPower; }
        }

        public void Dispose()
        {
            started = false;
            Unsubscribe();
        }

        /// <summary>
        /// On bounce, horizontal speed grows by a factor of 1.4 and vertical speed keeps 0.72 of
        /// itself, then onComplete runs. If Start never stored callbacks, nothing happens beyond
        /// Stop.
        /// </summary>
        public void HitTable()
        {
            Stop();

            if (getVelocity == null)
            {
                return;
            }

            var oldVelocity = getVelocity();
            var velocity = new Vector3(oldVelocity.x * 1.4f, oldVelocity.y * 0.72f, oldVelocity.z * 1.4f);
            updateVelocity(velocity);

            onComplete();
        }

        public void Pause()
        {
            if (!started || paused)
            {
                return;
            }

            paused = true;
        }

        public void Resume()
        {
            if (!started || !paused)
            {
                return;
            }

            paused = false;
        }

        public void Start(
            Func<Vector3> getVelocity, 
            Func<Vector3> getPosition, 
            Vector3 target,
            Action<Vector3> updateVelocity, 
            Action onComplete)
        {
            power = initialPower.Floor().UnitScaleToRange(1f, 2f);

            // A power of 1 adds nothing, so the spinner returns without storing callbacks or
            // subscribing.
            if (power.RoughlyEquals(1f))
            {
                return;
            }

            if (started)
            {
                // already started
                return;
            }

            started = true;

            this.getVelocity = getVelocity;
            this.getPosition = getPosition;
            this.target = target;
            this.updateVelocity = updateVelocity;
            this.onComplete = onComplete;

            // the closer the target is to the net, the less spin we want, so there's more control
            var zRange = (target.z.Abs() - 2).Floor() / 2.4959998f;
            power = 1 + ((power - 1) * zRange);

            if (power.RoughlyEquals(1f))
            {
                return;
            }

            AddInitialPowerBoost(getVelocity, updateVelocity);
            count = 0;
            spinAtZ = 0.02f;
            divisor = 1.5f;

            Subscribe();
        }

        public void Stop()
        {
            if (!started)
            {
                return;
            }

            started = false;
            Unsubscribe();
        }

        private static Vector3 AdjustVelocityToClearTheNet(Vector3 target, Vector3 ballPos, Vector3 velocity)
        {
            // Raises y by 0.05 per step for at most 100 steps, so the added lift is capped at 5.
            for (var i = 0; i < 100; i++)
            {
                var horizDistanceFromTargetToNet = NetClearanceAdjuster.GetHorizontalDistanceFromTargetToNet(ballPos, target);

                if (NetClearanceAdjuster.WillBallClearTheNet(ballPos, velocity, horizDistanceFromTargetToNet))
                {
                    break;
                }

                velocity = velocity.SetY(y => y + 0.05f);
            }

            return velocity;
        }

        private void AddInitialPowerBoost(Func<Vector3> getVelocity, Action<Vector3> updateVelocity)
        {
            var launchPosition = getPosition();
            var launchV = getVelocity().SetX(x => x * power).SetZ(z => z * power);
            var adjustedV = AdjustVelocityToClearTheNet(target, launchPosition, launchV);
            updateVelocity(adjustedV);
        }

        private void OnUpdate()
        {
            if (!started || paused)
            {
                return;
            }

            var position = getPosition();

            // Waits until the ball has passed spinAtZ along its direction of travel; each
            // adjustment then moves that mark to yChangeNeeded.
            if (position.z * targetEndMultiplier <= spinAtZ)
            {
                return;
            }

            var v = getVelocity();

            //////// top spin is simulated by calculating the gravity needed to make the travel curve "turn around"

            // calc the time left to live in the air
            var flatDistanceFromX = (target.SetY(0) - position.SetY(0)).magnitude;
            var flatSpeedInX = v.SetY(0).magnitude;
            // Floor(0.0001) keeps both values positive, so the divisions below cannot divide by
            // zero.
            flatSpeedInX = flatSpeedInX.Floor(0.0001f);
            var timeTillTargetX = flatDistanceFromX / flatSpeedInX;
            timeTillTargetX = timeTillTargetX.Floor(0.0001f);

            // calc the desired change in y speed / time to get a nice curve
            var yChangeNeeded = (position.y - target.y) / divisor;

            // calc the adjusted gravity, add the original backwards to magically produce spin
            var gravity = Physics.gravity.magnitude;
            // Solves yChange = v·t + ½g·t² for the starting speed and then negates it; for
            // example, a yChange of 0.2, t of 0.2 and g of 9.81 give about 0.019, which is set as
            // -0.019.
            var desiredYSpeedAtZero = (yChangeNeeded - 0.5f * gravity * timeTillTargetX.Sqr()) / timeTillTargetX;
            spinAtZ = yChangeNeeded;
            updateVelocity(v.SetY(-desiredYSpeedAtZero));

            // The first two steps use a divisor of 1.5 and the third uses 1, after which Stop ends
            // the spin.
            if (++count == 2)
            {
                divisor = 1f;
            }
            else if (count == 3)
            {
                Stop();
            }
        }

        private void Subscribe()
        {
            Context.Eventing.Update += OnUpdate;
        }

        private void Unsubscribe()
        {
            Context.Eventing.Update -= OnUpdate;
        }
    }
}
