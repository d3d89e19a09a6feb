/*
 * Eases the camera backwards along z while the CPU returns a fast ball, and brings it back to its
 * table position otherwise. BallHit records whether the shot bounces low or flies steep, Configure
 * turns a 0..1 sensitivity into speed thresholds, and OnUpdate decides each frame between
 * retreating, holding and returning. Every z move goes through the Z property, which also lifts
 * the camera as it retreats. Configure must run before Enabled is set, since OnUpdate reads the
 * ball without a null check.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    using Behaviours;
    using Extensions;
    using UnityEngine;
    using Widgets;
using Dalvitro.Unity.Extensions;
    using DalvitroBehaviour = Dalvitro.Unity.Behaviours.DalvitroBehaviour;

    public class CameraBallRetreatBehaviour : DalvitroBehaviour
    {
        private IBall ball;
        private float initialY;
        private float initialZ;
        private bool lowBounce;
        private bool lowHVelocity;
        /// <summary>
        /// Farthest z the camera may retreat to; rangeZ is measured from the initial z to this
        /// value.
        /// </summary>
        private float minZ = -12f;
        private float rangeZ;
        private float hThreshold;
        private float zThreshold;
        private State state = State.Stopped;
        private float zVelocity;

        public bool Enabled { get; set; }

        public bool Running
        {
            get { return state == State.Started; }
        }

        public void BallHit()
        {
            lowBounce = false;
            lowHVelocity = false;

            if (ball == null || !ball.StillExists)
            {
                return;
            }

            // Low-bounce shots never trigger a retreat.
            lowBounce = ball.Bounciness < 0.6f;

            if (ball.LaunchVelocity == null)
            {
                return;
            }

            var v = ball.LaunchVelocity.Value;
            var hLength = v.SetY(0).magnitude;
            // A ratio below hThreshold means a steep, lobbed shot; a v.y of zero gives infinity,
            // which never counts as low.
            var hToYRatio = hLength / Mathf.Abs(v.y);

            lowHVelocity = hToYRatio < hThreshold;
        }

        public CameraBallRetreatBehaviour Configure(IBall ball, float sensitivity)
        {
            this.ball = ball;

            initialY = Environment.CameraAtTablePosition.y;
            initialZ = Environment.CameraAtTablePosition.z;

            // Higher sensitivity lowers both thresholds: 0 gives 11 and 4.5, and 1 gives 8 and 3,
            // so slower shots cause a retreat.
            this.zThreshold = sensitivity.UnitScaleToRange(11f, 8f);
            this.hThreshold = sensitivity.UnitScaleToRange(4.5f, 3f);

            rangeZ = minZ - initialZ;
            state = State.Stopped;

            return this;
        }

        public void Go()
        {
            state = State.Started;
            lowBounce = false;
            lowHVelocity = false;
        }

        public void StopAndReset()
        {
            zVelocity = 0;
            lowBounce = false;
            lowHVelocity = false;
            state = State.Stopped;
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (!Enabled)
            {
                return;
            }

            if (!ball.StillExists)
            {
                return;
            }

            if (!MatchContext.CameraFreeToFollow)
            {
                return;
            }

            if (state == State.Stopped)
            {
                Z = Mathf.SmoothDamp(Z, initialZ, ref zVelocity, 0.5f);

                if (state == State.Stopped)
                {
                    return;
                }
            }

            if (ball.TargetPosition != null && ball.TargetPosition.Value.z.Abs() < 1.5f)
            {
                // lower camera for the final leg in z so we can see the whole table
                Z = Mathf.SmoothDamp(Z, initialZ, ref zVelocity, 0.4f);
                return;
            }

            if (ball.LaunchVelocity == null)
            {
                return;
            }

            var v = ball.LaunchVelocity.Value;
            var isCpuReturning = v.z < 0;
            // A retreat needs a fast z speed and neither low flag. A fast human shot (v.z not
            // negative) falls to the last branch, which zeroes zVelocity and holds the camera
            // where it is.
            var canTakeAction = v.z.Abs() > zThreshold && !lowHVelocity && !lowBounce;

            if (isCpuReturning && canTakeAction)
            {
                CpuIsReturningTheBallAggressively(v);
            }
            else if (!canTakeAction)
            {
                Z = Mathf.SmoothDamp(Z, initialZ, ref zVelocity, 0.4f);
            }
            else
            {
                zVelocity = 0;
            }
        }

        private float Z
        {
            get
            {
                return gameObject.transform.position.z;
            }

            set
            {
                // This is 0 at initialZ and 1 at minZ; for example, with initialZ of -8 a z of -10
                // gives 0.5, and the camera sits 0.4 above initialY.
                var deltaZUnit = (value - initialZ) / rangeZ;

                // just keep it from going under the table
                var deltaY = deltaZUnit.UnitScaleToRange(initialY, initialY + 0.8f);

                gameObject.transform.position = gameObject.transform.position
                    .SetY(deltaY)
                    .SetZ(value);
            }
        }

        private void CpuIsReturningTheBallAggressively(Vector3 v)
        {
            var zMagnitude = v.z.Abs();

            if (ball.StrikePosition == null)
            {
                return;                
            }

            var ballZ = ball.Z;
            var strikeZ = ball.StrikePosition.Value.z;
            var zUnit = zMagnitude / 100f;
            // The retreat grows with the ball's distance from its strike point and with its z
            // speed; with initialZ -8, a gap of 1.5 and v.z of -12 give -8.18. Floor keeps the
            // result no farther than minZ and Cap no nearer than the current Z, so this branch
            // only moves the camera backwards.
            var desiredZ = (initialZ - ((strikeZ - ballZ) * zUnit)).Floor(minZ).Cap(Z);
            Z = Mathf.SmoothDamp(Z, desiredZ, ref zVelocity, 0.2f);
        }

        private enum State
        {
            Stopped = 0,
            Started = 1
        }
    }
}
