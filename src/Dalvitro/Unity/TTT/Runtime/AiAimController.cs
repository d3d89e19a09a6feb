/*
 * Aims an AI shooter each frame from a CTB profile. Step moves a sideways sweep offset and builds
 * a target point from it. It then derives a yaw angle from the pivot, a launch velocity from
 * LaunchPosition, and whether to shoot this frame. The sweep direction starts at zero, so the
 * sweep stays still until Reset sets it.
 */
using UnityEngine;
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AiAimController
    {
        private readonly Vector3 pivot;
        private int shotCounter;
        private float shotTimer;
        private int sweepDirection;
        private float sweepOffset;
        private Vector3 launchPosition;
        private Vector3 origin;

        public AiAimController(Vector3 origin, Vector3 launchPosition, Vector3 pivot, CTB profile)
        {
            this.pivot = pivot;
            Profile = profile;

            this.launchPosition = launchPosition;
            this.origin = origin;
        }
        
        public Vector3 LaunchPosition
        {
            get{return launchPosition;}
            private set{launchPosition = value;}
        }
        public Vector3 Origin
        {
            get{return origin;}
            private set{origin = value;}
        }
        /// <summary>
        /// OB=100 gives 1.3 seconds and OB=0 gives 4.3.
        /// </summary>
        public float AimDelay{get{return 1.3f + 0.03f * (100f - Profile.OB);}}
        public CTB Profile { get; set; }
        public float Angle { get; private set; }
        /// <summary>
        /// Falls from 1 at OB=0 to 0 at OB=100.
        /// </summary>
        public float Inaccuracy { get{return (100f - Profile.OB) / 100f;} }
        public bool ShouldShoot { get; private set; }
        public Vector3 Target { get; private set; }
        public Vector3 Velocity { get; private set; }

        public int NextShotIndex(){var ret = shotCounter;shotCounter = shotCounter + 1;return ret;}
        public void Reset(float delay)
        {
            SetTimer(delay);
            sweepDirection = -1;
            sweepOffset = 0;
        }
        public void SetTimer(float delay)
        {
            // Starts the timer short of a full interval, so Tick fires once more than delay
            // seconds have passed; with interval 2.2 and delay 0.5 it starts at 1.7.
            shotTimer = GetShotInterval() - delay;
        }
        public void Step()
        {
            sweepOffset = Sweep(sweepOffset);
            // Target must be set before Angle and Velocity, which both read it.
            Target = ComputeTarget(sweepOffset);
            Angle = ComputeAngle();
            Velocity = ComputeVelocity();
            ShouldShoot = Tick();
        }
        private float GetShotInterval()
        {
            // NB=100 gives 1.2 seconds between shots and NB=50 gives 2.2.
            return 1.2f + (100f - Profile.NB) * 0.02f;
        }
        private float ComputeAngle()
        {
            Vector3 from = pivot;
            Vector3 to = Target;
            Vector3 direction = to - from;
            // Yaw of the pivot-to-target line from the z axis, converted from radians to degrees.
            return Mathf.Atan(direction.x / direction.z) * 57.29578f;
        }
        private bool Tick()
        {
            shotTimer += Time.deltaTime;
            float interval = GetShotInterval();
            if(shotTimer > interval)
            {
                // Resetting to zero drops any overshoot past the interval.
                shotTimer = 0;
                return true;
            }
            return false;
        }
        private Vector3 ComputeTarget(float offset)
        {
            // OB=0 puts the target at z=-1.3 and OB=100 at z=-3.3.
            float z = -1.3f - 2f * (Profile.OB / 100f);
            return new Vector3(offset, 2.53f, z);
        }
        private float Sweep(float offset)
        {
            if(Profile.MB)
            {
                // With MB set, the offset is pinned at LB times 2.3 and the bounce is skipped.
                return Profile.LB * 2.3f;
            }
            // The direction flips only after the offset passes ±2.3, so it can overshoot a little.
            if(sweepOffset < -2.3f)
            {
                sweepDirection = 1;
            }
            else if(sweepOffset > 2.3f)
            {
                sweepDirection = -1;
            }
            // QB=70 moves 0.5 units per second.
            float speed = Profile.QB / 140f;
            return offset + speed * Time.deltaTime * sweepDirection;
        }
        private Vector3 ComputeVelocity()
        {
            // OB=0 gives 1.5 and OB=100 gives 0.6.
            float T = 1.5f - 0.9f * (Profile.OB / 100f);
            return XK.LB(LaunchPosition, Target, T);
        }
    }
}
