/*
 * Test serve whose inputs are public static fields read on every call; only GroundPosition.x,
 * NetHit and HitForce are read here, and the throw is a plain RCD.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XWC : RUC
    {
        public static Vector3 BoardPosition;
        public static Vector3 ShiftPosition;
        public static Vector3 GroundHit;
        public static Vector3 GroundPosition;
        public static Vector3 NetHit;
        public static float HitForce;

        public XWC() : base("Test Service") { }

        public override Vector3 GetBallStartPosition(int direction) {
            return BoardPlace.RIGHT_SERVICE_BOX.GetPosition(direction).Navigate(GroundPosition.x);
        }

        public override Vector3 GetServeOrigin(Vector3 startPosition, int direction, AZC ai, GAD match) {
            TargetOrigin = NetHit;
            // Vector3.Lerp clamps HitForce to 0..1: 0 hits at the start and 1 hits at NetHit.
            var lerpFactor = HitForce;
            TargetHit = Vector3.Lerp(startPosition, TargetOrigin.Value, lerpFactor);
            return TargetHit.Value;
        }

        protected override BKB GetServe() {
            return new WDD(TargetHit);
        }

        protected override NXB GetThrow(int direction) {
            return new RCD();
        }
    }
}
