/*
 * Base for the host's ball-flight states. Each state holds the shared context and the state
 * machine. Enter and Leave forward to overridable hooks, and the event handlers do nothing unless
 * a subclass overrides them. Sending to the guest depends only on the context's CollectingData
 * flag, which the start and stop helpers toggle.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match.HostBallFlight {
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;

    public abstract class HostFlightSimState {
        protected readonly HostBallFlightSimContext c;
        protected readonly IHostBallFlightSimStateMachine sm;

        protected HostFlightSimState(IHostBallFlightSimStateMachine sm, HostBallFlightSimContext c) {
            this.sm = sm;
            this.c = c;
        }

        public void Enter() {
            OnEnter();
        }

        public void Leave() {
            OnLeave();
        }

        protected void StartSendingDataToGuest() {
            if (c.CollectingData)
                return;

            c.CollectingData = true;
        }

        protected void StopSendingDataToGuest() {
            c.CollectingData = false;
        }

        protected virtual void OnEnter() {}

        protected virtual void OnLeave() {}

        public virtual void BallFlightSimMessageReceived(BallFlightSimMessage msg) {}

        public virtual void BallHitByHost() {}

        public virtual void RallyComplete() {}

        /// <summary>
        /// The flag is read at call time, so a collect-data request that comes while no state has
        /// started sending sends nothing.
        /// </summary>
        public void SessionRequestDataCollection() {
            if (!c.CollectingData)
                return;

            sm.SendBallFlightSimToGuest(c.HitCount);
        }
    }
}
