/*
 * Base for the paused, time-out states. On entry it blocks input and turns off the connection
 * timeout. It then shows the time-out screen, which re-enables input through a callback, and
 * broadcasts a pause. Resuming turns the timeout back on, broadcasts PrepareToResume and hands
 * control to ResumeState. OnLeave restores the timeout and clears the screen and ResumeState.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;
using Dalvitro.Unity.TTT.UI.Multiplayer.TimeOut;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
    public abstract class TimeOutState : MatchState
    {
        /// <summary>
        /// Null outside this state, so each handler below checks it before use.
        /// </summary>
        ITimeOutCombined screen;

        protected TimeOutState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p){}

        /// <summary>
        /// Must be set before RequestResumeFromTimeOut is called. OnLeave clears it.
        /// </summary>
        public ICanResumeFromTimeOut ResumeState { protected get; set; }

        public override void ConnectionFailed()
        {
            if (!screen.IsNull())
                screen.Hide();

            base.ConnectionFailed();
        }

        public override void P2Forfeits()
        {
            DisableInput();
            if (screen.IsNull())
            {
                base.P2Forfeits();
                return;
            }
            
            // The base forfeit handling is passed as the hide callback, so it runs after the hide
            // finishes rather than at once.
            screen.Hide(base.P2Forfeits);
        }

        public override void RequestResumeFromTimeOut()
        {
            // The timeout is re-enabled before the resume is handed off, matching the disable done
            // in OnEnter.
            network.EnableConnectionTimeOut();
            Broadcast(new PrepareToResumeEvent());
            ResumeState.ResumeFromTimeOut();
        }
        
        protected override void OnEnter()
        {
            DisableInput();
            network.DisableConnectionTimeOut();

            // Input stays disabled until the time-out screen invokes EnableInput.
            screen = view.DisplayTimeOut(model.Player1, model.Player2, EnableInput);
            Broadcast(new EventPaused());
        }

        protected override void OnLeave()
        {
            network.EnableConnectionTimeOut();
            ResumeState = null;
            screen.DisposeIfNotNull();
            // The reference is nulled so the IsNull checks above see no screen on a later entry.
            screen = null;
        }
    }
}
