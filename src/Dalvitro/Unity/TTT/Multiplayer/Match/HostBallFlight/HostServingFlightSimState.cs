/*
 * While the host serves, flight data goes to the guest starting from a zero hit count. The host's
 * serve raises the count to 1 and switches to rallying.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match.HostBallFlight {
    public class HostServingFlightSimState : HostFlightSimState {
        public HostServingFlightSimState(IHostBallFlightSimStateMachine sm, HostBallFlightSimContext c)
            : base(sm, c) {}

        public override void BallHitByHost() {
            // The count is raised before the transition, so rallying starts from the serve's
            // count.
            c.HitCount++;
            sm.TransitionTo_Rallying();
        }

        public override void RallyComplete() {
            sm.TransitionTo_Waiting();
        }

        protected override void OnEnter() {
            c.HitCount = 0;
            StartSendingDataToGuest();
        }

        protected override void OnLeave() {
            StopSendingDataToGuest();
        }
    }
}
