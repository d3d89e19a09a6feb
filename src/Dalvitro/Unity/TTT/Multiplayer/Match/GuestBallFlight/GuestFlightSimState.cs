/*
 * Base class for the guest ball-flight states. Each state holds the owning state machine and the
 * shared context, the default handlers do nothing, and the sending helpers toggle the context's
 * CollectingData flag.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;

namespace Dalvitro.Unity.TTT.Multiplayer.Match.GuestBallFlight
{
    public abstract class GuestFlightSimState
    {
        protected readonly GuestBallFlightSimContext c;
        protected readonly IGuestBallFlightSimStateMachine sm;

        protected GuestFlightSimState(IGuestBallFlightSimStateMachine sm, GuestBallFlightSimContext c)
        {
            this.sm = sm;
            this.c = c;
        }

        public void Enter()
        {
            OnEnter();
        }

        public void Leave()
        {
            OnLeave();
        }

        protected void StartSendingDataToHost()
        {
            if (c.CollectingData)
                return;

            c.CollectingData = true;
        }

        protected void StopSendingDataToHost()
        {
            c.CollectingData = false;
        }

        protected virtual void OnEnter()
        {
        }

        protected virtual void OnLeave()
        {
        }

        public virtual void BallFlightSimMessageReceived(BallFlightSimMessage msg) {}


        public virtual void BallHitByGuest()
        {}

        public virtual void RallyComplete()
        {}

        /// <summary>
        /// Sends the ball with the current hit count only while CollectingData is set. The flag
        /// lives in the shared context, so it survives state changes until some state clears it.
        /// </summary>
        public void SessionRequestDataCollection()
        {
            if (!c.CollectingData)
                return;

            sm.SendBallFlightSimToHost(c.HitCount);
        }
    }
}
