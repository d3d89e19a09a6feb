/*
 * State while the local player is suspended. Entering sends SuspendedCommand, and resuming sends
 * ResumedCommand; each is flushed at once. Resuming then returns the monitor to Connected. There
 * is no OnUpdate override, so no timeout moves the monitor out of this state.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.ConnectionStates {
    public class P1Suspended : ConnectionMonitorState {
        public P1Suspended(IConnectionMonitorContext c) : base(c) {}

        public override void P1Resumed() {
            c.Network.Send(new ResumedCommand());
            c.Network.Flush();
            c.TransitionTo(new Connected(c));
        }

        protected override void OnEnter() {
            c.Network.Send(new SuspendedCommand());
            c.Network.Flush();
        }
    }
}
