/*
 * Entered when the peer stops responding, broadcasting P2UnavailableEvent. From then on, each
 * update polls network strength. It either returns to Connected or, once UnavailableTimeOut has
 * passed, gives up and moves to P2Disconnected.
 */
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.ConnectionStates {
    public class P2Unavailable : ConnectionMonitorState {
        private const int AttemptDelay = 200;

        private TimeTracker entry;

        public P2Unavailable(IConnectionMonitorContext c) : base(c) {}

        /// <summary>
        /// entry is set only in OnEnter, so Enter must run before the first update. Example with
        /// UnavailableTimeOut 5000: at 150 nothing is checked, at 300 with strength 0 it keeps
        /// waiting, and at 5000 it disconnects unless TimeOutDisabled is set.
        /// </summary>
        public override void OnUpdate() {
            if (entry.TimeSince < AttemptDelay) return;

            if (c.Network.NetworkStrength > 0f) {
                Eventing.BroadcastEvent(new P2ReconnectedEvent());
                c.TransitionTo(new Connected(c));
                return;
            }
            if (c.TimeOutDisabled || entry.TimeSince < c.UnavailableTimeOut) return;
            c.TransitionTo(new P2Disconnected(c));
        }

        protected override void OnEnter() {
            entry = new TimeTracker();
            Eventing.BroadcastEvent(new P2UnavailableEvent());
        }
    }
}
