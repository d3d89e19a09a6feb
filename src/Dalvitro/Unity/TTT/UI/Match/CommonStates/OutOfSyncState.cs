/*
 * Drops the network connection on entry and then hands straight over to the network-failed state.
 */
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
  public class OutOfSyncState : MatchState
  {
    public OutOfSyncState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
    {
    }

    protected override void OnEnter()
    {
      network.Disconnect();
      sm.TransitionTo_NetworkFailed();
    }
  }
}
