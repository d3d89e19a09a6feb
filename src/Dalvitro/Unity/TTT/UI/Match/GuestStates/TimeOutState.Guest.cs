/*
 * Guest time-out state that, after the base handling, moves straight to serving or receiving
 * depending on which player serves next.
 */
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match.GuestStates
{
  public class TimeOutState : CommonStates.TimeOutState
  {
    public TimeOutState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
    {
    }

    public override void P1ToServe()
    {
      base.P1ToServe();
      sm.TransitionTo_Serving();
    }

    public override void P2ToServe()
    {
      base.P2ToServe();
      sm.TransitionTo_Receiving();
    }
  }
}
