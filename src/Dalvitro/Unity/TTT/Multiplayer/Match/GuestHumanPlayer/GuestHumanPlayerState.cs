/*
 * Base class for the guest player states. Event handlers and enter/leave hooks default to doing
 * nothing, so each state overrides only what it reacts to. Broadcast sends an event through
 * Context.Eventing.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;

namespace Dalvitro.Unity.TTT.Multiplayer.Match.GuestHumanPlayer
{
    public abstract class GuestHumanPlayerState
    {
        protected readonly IGuestHumanPlayerStateMachine sm;

        protected GuestHumanPlayerState(IGuestHumanPlayerStateMachine sm)
        {
            this.sm = sm;
        }

        public virtual void BallHitByPlayer1()
        {}

        public virtual void BallHitByPlayer2()
        {}

        public virtual void BallIsTossed()
        {}

        public void Enter()
        {
            OnEnter();
        }

        public void Leave()
        {
            OnLeave();
        }

        protected virtual void OnEnter()
        {
        }

        protected virtual void OnLeave()
        {
        }

        protected static void Broadcast<T>(T e) where T : class, IBroadcastEvent
        {
            Context.Eventing.BroadcastEvent(e);
        }
    }
}
