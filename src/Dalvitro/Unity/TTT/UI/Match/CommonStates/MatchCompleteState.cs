/*
 * Ends a multiplayer match by swapping final results with the other device before showing them. On
 * entry it pauses play time, locks input, subscribes for the peer's results and then sends its
 * own. The Joiner calls DisplayMatchResults only once the peer has acknowledged ours and theirs
 * have arrived. If the send times out after one second, results are shown without the peer's
 * figures. Subclasses supply the screen through OnDisplayMatchResults.
 */
using System;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
  public abstract class MatchCompleteState : MatchState
  {
    private readonly Joiner joiner;
    /// <summary>
    /// Set when results are shown; from then on a connection failure no longer moves to the
    /// network-failed state.
    /// </summary>
    private          bool   resultsDisplayed;

    protected abstract void OnDisplayMatchResults();

    protected MatchCompleteState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
    {
      joiner = new Joiner(DisplayMatchResults);
    }

    public override void ConnectionFailed()
    {
      if (resultsDisplayed) return; // prevent showing the yellow 'out of sync' yard card.
      sm.TransitionTo_NetworkFailed();
    }

    public override void ForfeitConfirmed()
    {
    }

    public override void P2Forfeits()
    {
    }

    private void DisplayMatchResults()
    {
      resultsDisplayed = true;
      OnDisplayMatchResults();
      var outcome = model.Player1.Results.Outcome;
      // Both Won and WonByDefault are reported as a win for analytics, and any other outcome is
      // reported as Lost.
      var eventResult = outcome == MatchOutcomes.Won || outcome == MatchOutcomes.WonByDefault ? EventResult.Won : EventResult.Lost;
      Track.EventCompletedMultiplayer((int) model.Player1.Results.PrestigeWon, eventResult, model.PlayTimeTracker.SessionElapsedMilliseconds);
    }

    private void OnUpdateMatchResultsCommandReceived(P2MatchResultsCommand cmd)
    {
      // Unsubscribes on the first results command, so later copies are not handled by this state.
      network.UnsubscribeFrom<P2MatchResultsCommand>(OnUpdateMatchResultsCommandReceived);
      model.UpdatePlayer2(cmd.GoodSportBonus, cmd.LevelBonusPercentage, cmd.PrestigeBeforeMatch, cmd.LuckyDipRange, cmd.SkinId, cmd.WinnerBonus);
      // Acknowledging the peer's command completes the peer's own half of its join.
      network.Acknowledge(cmd, 1);
      joiner.ReceivedUpdateFromP2();
    }

    private void SwitchToMainMenu()
    {
      MainMenuEntryPointBase.DirectAccessor = new MainMenuTableDirectAccess();
      view.SwitchToMainMenu();
    }

    protected override void OnEnter()
    {
      model.PlayTimeTracker.PauseAndSave();
      view.DisableInput();
      var results = model.Player1.Results;
      var cmd = new P2MatchResultsCommand(
        results.GoodSportBonus,
        results.LevelBonusPercentage,
        results.PrestigeBeforeMatch,
        results.LuckyDipRange,
        results.SkinId,
        results.WinnerBonus
      );
      // Subscribing before sending ensures a handler already exists if the peer's results arrive
      // quickly.
      network.SubscribeTo<P2MatchResultsCommand>(OnUpdateMatchResultsCommandReceived, disposeToken);
      network
        .Execute(cmd)
        .OnAcknowledged(joiner.P2AcknowledgedOurUpdate)
        .TimeOutAfter(1f, () =>
        {
          // On time-out the handler is dropped, so peer results that arrive late are not applied.
          network.UnsubscribeFrom<P2MatchResultsCommand>(OnUpdateMatchResultsCommandReceived);
          DisplayMatchResults();
        })
        .Run();
    }

    // EVENT HANDLERS -------------------------------------------------------------------------------------------------

    protected void OnContinueToMainMenu()
    {
      SwitchToMainMenu();
    }

    protected void OnContinueToNextMatch()
    {
      sm.TransitionTo_MultiplayerMenu();
    }

    protected void OnQuit()
    {
      // Don't send anything to the other device. They has their own MatchCompleteState, and will respond with its transition details.      
      SwitchToMainMenu();
    }

    /// <summary>
    /// Calls its callback when both flags are set, in either order: an acknowledgement first only
    /// sets acknowledged, and the peer's results then set received and run the callback.
    /// </summary>
    private class Joiner
    {
      private readonly Action onJoined;
      private          bool   acknowledged;
      private          bool   received;

      public Joiner(Action onJoined)
      {
        this.onJoined = onJoined;
      }

      public void P2AcknowledgedOurUpdate()
      {
        acknowledged = true;
        Test();
      }

      public void ReceivedUpdateFromP2()
      {
        received = true;
        Test();
      }

      private void Test()
      {
        if (!acknowledged || !received) return;
        onJoined();
      }
    }
  }
}
