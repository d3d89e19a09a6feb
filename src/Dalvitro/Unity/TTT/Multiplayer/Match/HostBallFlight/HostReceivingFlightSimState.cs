/*
 * While the guest serves, the host applies every guest flight message for receiving. The first
 * message with a non-zero hit count adopts that count, applies the service spin, registers the
 * guest hit and moves to rallying.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match.HostBallFlight {
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;

    public class HostReceivingFlightSimState : HostFlightSimState {
        public HostReceivingFlightSimState(IHostBallFlightSimStateMachine sm, HostBallFlightSimContext c)
            : base(sm, c) {}

        public override void BallFlightSimMessageReceived(BallFlightSimMessage msg) {
            sm.UpdateBallWithDataFromGuestForReceiving(msg);

            // A zero count means the guest has not hit yet, so only the receiving update above
            // applies.
            if (msg.HitCount == 0)
                return;

            c.HitCount = msg.HitCount;
            sm.SetBallServiceTopSpinnerWithDataFromGuest(msg);

            sm.BallHitByGuest();
            sm.TransitionTo_Rallying();
        }

        public override void RallyComplete() {
            sm.TransitionTo_Waiting();
        }

        protected override void OnEnter() {
            c.HitCount = 0;
        }
    }
}
