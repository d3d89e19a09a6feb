/*
 * UWC hands out a new WWC on each GetSelection; WWC is a serve set up like BWC, with the same
 * start and target, but with its hit placed further along toward the target.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UWC : MUC
    {
        public QUC GetSelection() {
            return new WWC();
        }
    }

    public sealed class WWC : RUC
    {
        UnityEngine.Vector3 angle;
        public WWC() : base("Let") {
            angle = BoardPlace.LEFT_SERVICE_BOX.GetPosition(1);
        }

        public override UnityEngine.Vector3 GetBallStartPosition(int direction) {
            return angle.Navigate(m => (m * direction));
        }

        public override UnityEngine.Vector3 GetServeOrigin(UnityEngine.Vector3 startPosition, int direction, AZC ai, GAD match) {
            TargetOrigin = new UnityEngine.Vector3(startPosition.x, 2.498f, 2.8f * direction);
            // 0.25 puts TargetHit a quarter of the way from startPosition to TargetOrigin.
            var lerpFactor = 0.25f;
            TargetHit = UnityEngine.Vector3.Lerp(startPosition, TargetOrigin.Value, lerpFactor);
            return TargetHit.Value;
        }

        protected override BKB GetServe() {
            return new WDD(TargetHit);
        }
    }
}
