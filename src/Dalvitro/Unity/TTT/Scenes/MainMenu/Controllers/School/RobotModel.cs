/*
 * Computes the robot's aim, head angle, launch velocity and fire timing from control-panel values,
 * one frame at a time. Update must run once per frame. It moves the target's x, then derives the
 * target, head yaw and velocity from it, and last advances the fire timer. Reset and ResetTime set
 * the timer so that the first shot comes after the given delay. Ball ids keep counting across
 * resets.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.School {
    using Dalvitro.Unity.Science;
    using UnityEngine;

    public class RobotModel {
        private readonly Vector3 headPosition;

        private int ballId;
        private float count;
        private int direction;
        private float posX;

        public RobotModel(Vector3 ballStartPosition, Vector3 ballFirePosition, Vector3 headPosition, IRobotControlPanel controlPanel) {
            this.headPosition = headPosition;

            ControlPanel = controlPanel;
            BallStartPosition = ballStartPosition;
            BallFirePosition = ballFirePosition;
        }

        public Vector3 BallFirePosition { get; private set; }
        public Vector3 BallStartPosition { get; private set; }

        /// <summary>
        /// Slower settings give longer-lived balls: Speed 100 gives 1.3 s, and Speed 0 gives 4.3 s.
        /// </summary>
        public float BallsLifeSpan {
            get {
                return 1.3f + 0.03f * (100 - ControlPanel.Speed);
            }
        }

        public IRobotControlPanel ControlPanel { get; set; }
        public float HeadRotation { get; private set; }
        /// <summary>
        /// Speed 100 gives 0, and Speed 0 gives 1.
        /// </summary>
        public float NormalisedHeadElevation { get { return (100 - ControlPanel.Speed) / 100f; } }
        public bool ShouldFireBall { get; private set; }
        public Vector3 Target { get; private set; }
        public Vector3 Velocity { get; private set; }

        /// <summary>
        /// Post-increment, so ids run 0, 1, 2 and so on.
        /// </summary>
        public int GetNewBallId() {
            return ballId++;
        }

        public void Reset(float delay) {
            ResetTime(delay);

            // Each full reset starts the sweep from the centre, moving toward negative x.
            direction = -1;
            posX = 0;
        }

        public void ResetTime(float delay) {
            count = CalculateFirePeriod() - delay;
        }

        public void Update() {
            posX = CalculateTargetX(posX);
            Target = CalculateTargetPosition(posX);
            HeadRotation = CalculateHeadRotation();
            Velocity = CalculateVelocity();
            ShouldFireBall = CalculateShouldFireBall();
        }

        private float CalculateFirePeriod() {
            // Frequency 100 gives 1.2 s between shots, and Frequency 0 gives 3.2 s.
            return 1.2f + (100 - ControlPanel.Frequency) * 0.02f;
        }

        private float CalculateHeadRotation() {
            var bp = headPosition;
            var vt = Target - bp;
            // Yaw toward the target, from the ratio of the target's x and z offsets from the head.
            return Mathf.Atan(vt.x / vt.z) * Mathf.Rad2Deg;
        }

        private bool CalculateShouldFireBall() {
            count += Time.deltaTime;
            var delay = CalculateFirePeriod();

            // The count goes back to zero rather than carrying over the excess, so at most one
            // ball fires per frame.
            if (count > delay) {
                count = 0;
                return true;
            }

            return false;
        }

        private Vector3 CalculateTargetPosition(float x) {
            var z = -1.3f - 2 * (ControlPanel.Speed / 100);
            return new Vector3(x, 2.53f, z);
        }

        private float CalculateTargetX(float currentX) {
            // In angle mode the target is fixed by the panel's Angle. Otherwise it sweeps,
            // reversing once it passes ±2.3, so it can overshoot by one frame's step.
            if (ControlPanel.AngleEnabled) {
                return ControlPanel.Angle * 2.3f;
            }

            if (posX < -2.3f) {
                direction = 1;
            }
            else if (posX > 2.3f) {
                direction = -1;
            }

            return currentX + ((ControlPanel.Swing / 140) * Time.deltaTime * direction);
        }

        private Vector3 CalculateVelocity() {
            // Higher speed means a shorter flight. The calculator returns the velocity that
            // reaches the target from the fire position in that time.
            var time = 1.5f - 0.9f * (ControlPanel.Speed / 100);
            return MotionCalculator.CalculateVelocityForTimeToTarget(BallFirePosition, Target, time);
        }
    }
}
