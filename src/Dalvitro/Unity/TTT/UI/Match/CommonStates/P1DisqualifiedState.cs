/*
 * Shows the completion screen for a disqualified local player once the base results exchange
 * finishes, and broadcasts the human disqualification on entry.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
  public class P1DisqualifiedState : MatchCompleteState
  {
    private IMultiplayerMatchResults resultsScreen;

    public P1DisqualifiedState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
    {
    }

    protected override void OnDisplayMatchResults()
    {
      resultsScreen = view.DisplayP1Disqualification(model.Player1, model.Player2, OnContinueToNextMatch, OnQuit, OnContinueToMainMenu);
    }

    protected override void OnEnter()
    {
      base.OnEnter();
      Broadcast(new MatchBroadcastEvents.HumanDisqualified());
    }

    protected override void OnLeave()
    {
      // The screen exists only after results display, so it can still be null here.
      resultsScreen.DisposeIfNotNull();
    }
  }
}
