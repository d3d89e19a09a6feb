/*
 * On entry, reports the failure to the context and broadcasts ConnectionFailedEvent. The failure
 * hooks are overridden with empty bodies, so later failures neither re-enter this state nor fire
 * the event again. None of this state's own handlers transitions away.
 */
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.ConnectionStates {
    public class P2Disconnected : ConnectionMonitorState {
        public P2Disconnected(IConnectionMonitorContext c) : base(c) {}

        public override void CriticalCommandFailed() {}

        public override void P2Terminated() {}

        public override void AdapterDisconnected() {}

        protected override void OnEnter() {
            c.ConnectionFailed();
            Eventing.BroadcastEvent(new ConnectionFailedEvent());
        }
    }
}
