/*
 * Base for the connection monitor's states. Each state holds the shared context c and changes
 * state only by passing a new state object to c.TransitionTo. By default, a critical command
 * failure, an adapter disconnect or a peer termination leads to P2Disconnected, and every other
 * event does nothing unless a subclass overrides it. Enter and Leave are the public entry points
 * and only run the OnEnter and OnLeave hooks.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.ConnectionStates {
    public abstract class ConnectionMonitorState {
        protected readonly IConnectionMonitorContext c;

        protected ConnectionMonitorState(IConnectionMonitorContext c) {
            this.c = c;
        }

        public virtual void CriticalCommandFailed() {
            c.TransitionTo(new P2Disconnected(c));
        }

        public void Enter() {
            OnEnter();
        }

        public virtual void AdapterDisconnected() {
            c.TransitionTo(new P2Disconnected(c));
        }

        public void Leave() {
            OnLeave();
        }

        public virtual void OnUpdate() {}

        public virtual void P1Resumed() {}

        public virtual void P1Suspending() {}

        public virtual void P2Resumed() {}

        public virtual void P2Suspended() {}

        public virtual void P2Terminated() {
            c.TransitionTo(new P2Disconnected(c));
        }

        protected virtual void OnEnter() {}
        protected virtual void OnLeave() {}
    }
}
