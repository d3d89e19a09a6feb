/*
 * Serve setup: the start comes from the left service box position through Navigate with a
 * multiply-by-direction function, and the hit lies a fifth of the way toward a target at height
 * 2.498.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BWC : RUC
    {
        Vector3 angle;
        public BWC() : base("Long Straight") {
            angle = BoardPlace.LEFT_SERVICE_BOX.GetPosition(1);
        }

        public override Vector3 GetBallStartPosition(int direction) {
            return angle.Navigate(m => (m * direction));
        }

        public override Vector3 GetServeOrigin(Vector3 startPosition, int direction, AZC ai, GAD match) {
            TargetOrigin = new Vector3(startPosition.x, 2.498f, 2.8f * direction);
            var lerpFactor = 0.2f;
            // With start z -10 and target z 2.8, the hit z is -10 + 0.2 × 12.8 = -7.44.
            TargetHit = Vector3.Lerp(startPosition, TargetOrigin.Value, lerpFactor);
            return TargetHit.Value;
        }

        protected override BKB GetServe() {
            return new WDD(TargetHit);
        }
    }
}
