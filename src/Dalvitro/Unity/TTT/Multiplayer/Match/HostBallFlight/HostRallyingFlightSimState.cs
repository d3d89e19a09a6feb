/*
 * During a rally, the host counts its own hits and adopts guest flight data only when that data
 * carries a newer hit count. Sending to the guest stays on while this state is active, and
 * completing the rally moves to waiting.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match.HostBallFlight {
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;

    public class HostRallyingFlightSimState : HostFlightSimState {
        public HostRallyingFlightSimState(IHostBallFlightSimStateMachine sm, HostBallFlightSimContext c)
            : base(sm, c) {}

        public override void BallFlightSimMessageReceived(BallFlightSimMessage msg) {
            var hitCount = msg.HitCount;

            // Stale or repeated messages are dropped. With a local count of 3, a message carrying
            // 3 or less is ignored, and one carrying 4 is applied.
            if (hitCount <= c.HitCount)
                return;

            c.HitCount = hitCount;
            sm.UpdateBallWithDataFromGuestForRallying(msg);
            sm.SetBallTopSpinnerWithDataFromGuest(msg);
            sm.BallHitByGuest();
        }

        public override void BallHitByHost() {
            c.HitCount++;
        }

        public override void RallyComplete() {
            sm.TransitionTo_Waiting();
        }

        protected override void OnEnter() {
            StartSendingDataToGuest();
        }

        protected override void OnLeave() {
            StopSendingDataToGuest();
        }
    }
}
