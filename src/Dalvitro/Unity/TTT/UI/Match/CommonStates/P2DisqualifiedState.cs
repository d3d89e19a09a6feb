/*
 * Shows player 2's disqualification results once the inherited match-complete flow has swapped
 * results with the other device, broadcasts HumanDisqualified on entry, and disposes the results
 * screen on leaving.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
  public class P2DisqualifiedState : MatchCompleteState
  {
    /// <summary>
    /// Stays null until OnDisplayMatchResults assigns it, so leaving before results appear leaves
    /// nothing to dispose.
    /// </summary>
    private IMultiplayerMatchResults resultsScreen;


    public P2DisqualifiedState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
    {
    }

    protected override void OnDisplayMatchResults()
    {
      // Player 2's disqualification results screen, shown once the results exchange finishes or
      // times out.
      resultsScreen = view.DisplayP2Disqualification(model.Player1, model.Player2, OnContinueToNextMatch, OnQuit, OnContinueToMainMenu);
    }

    protected override void OnEnter()
    {
      // Saves play time, sends our results and subscribes for the opponent's before broadcasting.
      base.OnEnter();
      // Both disqualification states send the same HumanDisqualified event.
      Broadcast(new MatchBroadcastEvents.HumanDisqualified());
    }

    protected override void OnLeave()
    {
      resultsScreen.DisposeIfNotNull();
    }
  }
}
