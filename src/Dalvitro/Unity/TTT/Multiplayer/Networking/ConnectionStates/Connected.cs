/*
 * The monitor's steady state. Each update checks how long it has been since the last good
 * connection. A local suspend moves the monitor to P1Suspended, and a peer suspend moves it to
 * P2Unavailable.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.ConnectionStates {
    public class Connected : ConnectionMonitorState {
        public Connected(IConnectionMonitorContext c) : base(c) {}

        public override void OnUpdate() {
            // The threshold is inclusive. At a value of 799 nothing happens, and at 800 the
            // monitor moves to P2Unavailable.
            if (c.TimeSinceGoodConnection < NetworkDisconnectWarning) return;
            c.TransitionTo(new P2Unavailable(c));
        }

        public override void P1Suspending() {
            c.TransitionTo(new P1Suspended(c));
        }

        public override void P2Suspended() {
            c.TransitionTo(new P2Unavailable(c));
        }

        #region Duration Constants

        private const int NetworkDisconnectWarning = 800;

        #endregion
    }
}
