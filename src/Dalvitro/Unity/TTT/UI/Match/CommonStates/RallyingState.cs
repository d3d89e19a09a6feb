/*
 * Holds the shared logic for the rally phase of a point. It relays score and call events to the
 * view and broadcasts readiness for the next point after each view callback. It moves the state
 * machine to serving, receiving, between-games or match-won. It remembers who served last so the
 * serve states can tell when service changes hands.
 */
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
  public abstract class RallyingState : MatchState
  {
    /// <summary>
    /// Side that served the previous point; set by the FirstServe methods and updated at each serve
    /// hand-over.
    /// </summary>
    private bool p1ServedLast;

    // State ----------------------------------------------------------------------------------------------------------

    protected RallyingState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
    {
    }

    public void FirstServeByP1()
    {
      p1ServedLast = true;
    }

    public void FirstServeByP2()
    {
      p1ServedLast = false;
    }

    // common ---------------------------------------------------------------------------------------------------------

    public override void GamePoint()
    {
      view.GamePoint();
    }

    public override void LetServe()
    {
      view.LetServe(() => { Broadcast(new MatchBroadcastEvents.ReadyForNextPoint()); });
    }

    public override void MatchPoint()
    {
      view.MatchPoint();
    }

    public override void P1ToServe()
    {
      // A new server is flagged only when service changes hands: p1ServedLast true gives newServer
      // false, and false gives true.
      var newServer = !p1ServedLast;
      p1ServedLast = true;
      sm.TransitionTo_Serving(false, newServer);
    }

    public override void P1WinsGame()
    {
      // Input is locked before moving to the between-games state, which receives the winner's
      // name.
      DisableInput();
      Broadcast(new MatchBroadcastEvents.GameComplete());
      var winners = model.Player1.Name;
      sm.TransitionTo_BetweenGames(winners);
    }

    public override void P1WinsMatch(ISimpleScoreCard scoreCard)
    {
      // The result is recorded on the model before MatchComplete passes the score card and
      // winner's name to the match-won state.
      model.Player1Wins();
      view.MatchWon();
      Broadcast(new MatchBroadcastEvents.HumanWinsMajorMatch());
      MatchComplete(scoreCard, model.Player1.Name);
    }

    public override void P1WinsPoint()
    {
      PointWon(winner: 1);
    }

    public override void P2ToServe()
    {
      // Mirrors P1ToServe: with p1ServedLast true, newServer is true, so
      // TransitionTo_Receiving(false, true) is called.
      var newServer = p1ServedLast;
      p1ServedLast = false;
      sm.TransitionTo_Receiving(false, newServer);
    }

    public override void P2WinsGame()
    {
      DisableInput();
      Broadcast(new MatchBroadcastEvents.GameComplete());
      var winners = model.Player2.Name;
      sm.TransitionTo_BetweenGames(winners);
    }

    public override void P2WinsMatch(ISimpleScoreCard scoreCard)
    {
      model.Player2Wins();
      view.MatchLost();
      Broadcast(new MatchBroadcastEvents.HumanLosesMatch());
      MatchComplete(scoreCard, model.Player2.Name);
    }

    public override void P2WinsPoint()
    {
      PointWon(winner: 2);
    }

    public override void ReplayPoint()
    {
      view.ReplayPoint(() => { Broadcast(new MatchBroadcastEvents.ReadyForNextPoint()); });
    }

    public override void RequestForfeit()
    {
      DisableInput();
      // Input stays off while the confirmation shows; EnableInput is passed as its callback, so
      // input returns when that callback runs.
      view.DisplayForfeitConfirmation(EnableInput);
    }

    public override void SuddenDeath()
    {
      view.SuddenDeath();
    }

    public override void TieBreak()
    {
      view.TieBreak();
    }

    private void MatchComplete(ISimpleScoreCard scoreCard, string winnersName)
    {
      DisableInput();
      Broadcast(new MatchBroadcastEvents.MatchComplete());
      sm.TransitionTo_MatchWon(scoreCard, winnersName);
    }

    private void PointWon(int winner)
    {
      // The update carries the current score card and both warning cards, and ReadyForNextPoint is
      // broadcast only when the view's callback runs.
      view.UpdateScores(winner, vm.GetScoreCard(), model.Player1.Warning, model.Player2.Warning, () => { Broadcast(new MatchBroadcastEvents.ReadyForNextPoint()); });
    }

    // event handlers -------------------------------------------------------------------------------------------------

    protected override void OnEnter()
    {
      view.UpdateForMatchPlay();
    }
  }
}
