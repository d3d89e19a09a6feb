/*
 * Host time-out state that runs the shared resume-request handling and then returns the match to
 * the state held in ResumeState.
 */
namespace Dalvitro.Unity.TTT.UI.Match.HostStates
{
    using Dalvitro.Unity.TTT.UI.Match.Interfaces;

    public class TimeOutState : Dalvitro.Unity.TTT.UI.Match.CommonStates.TimeOutState
    {
        public TimeOutState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
        {
        }

        public override void RequestResumeFromTimeOut()
        {
            base.RequestResumeFromTimeOut();
            sm.TransitionTo(ResumeState);
        }
    }
}
