/*
 * Starts a rematch by entering the arena, then synchronising an event-loaded command with the
 * peer. Success moves to waiting-to-start and failure to out-of-sync, and the sync token is
 * disposed on leaving.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
  public class RematchStartingState : MatchState
  {
    private IDisposeToken synchToken;

    public RematchStartingState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
    { 
    }

    private void OnArenaEntered()
    {
      synchToken = network.Synchronise(new EventLoadedCommand(), 10, sm.TransitionTo_WaitingToStartMatch, sm.TransitionTo_OutOfSync);      
    }

    protected override void OnLeave()
    {
      synchToken.DisposeIfNotNull();
    }

    protected override void OnEnter()
    {
      view.EnterArenaForRematch(model.Rotated, vm.GetScorerModel(), OnArenaEntered);
    }
    
  }
}
