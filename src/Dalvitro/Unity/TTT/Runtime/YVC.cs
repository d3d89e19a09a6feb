/*
 * Cross-court slice serve: the start comes from the right service box position through Navigate,
 * the hit lies a quarter of the way toward a target mirrored by direction, and the throw is a UVC
 * whose spin and move force come from Power.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YVC : RUC
    {
        private static string ShotName = "Forehand Cross Court Slice";
        public YVC(float power) : base(power, ShotName) { }
        public YVC(float power, float angle) : base(power, angle, ShotName) { }

        public override Vector3 GetBallStartPosition(int direction) {
            return BoardPlace.RIGHT_SERVICE_BOX.GetPosition(direction).Navigate(2.5f * -direction);
        }

        public override Vector3 GetServeOrigin(Vector3 startPosition, int direction, AZC ai, GAD match) {
            TargetOrigin = new Vector3(-2.088f * direction, 2.498f, 1.776f * direction);
            var lerpFactor = 0.25f;
            TargetHit = Vector3.Lerp(startPosition, TargetOrigin.Value, lerpFactor);
            return TargetHit.Value;
        }

        protected override BKB GetServe() {
            return new WDD(TargetHit);
        }

        protected override NXB GetThrow(int direction) {
            var force = GK.WB(Power, 0.5f, 1f);
            var decay = GK.WB(Power, 0.75f, 4f);
            // UVC gets force as spinFactor and decay as moveForce; with force 0.5 and direction
            // -1, its bounce is (-0.3, 0, -0.3).
            return new UVC(0.1f, force, direction, decay, new Vector3(0.6f, 0f, 0.6f));
        }
    }
}
