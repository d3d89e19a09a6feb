/*
 * An idle state between rallies that clears the shared hit count on entry and keeps the base no-op
 * handlers.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match.HostBallFlight {
    public class HostWaitingFlightSimState : HostFlightSimState {
        public HostWaitingFlightSimState(IHostBallFlightSimStateMachine sm, HostBallFlightSimContext c)
            : base(sm, c) {}

        protected override void OnEnter() {
            c.HitCount = 0;
        }
    }
}
