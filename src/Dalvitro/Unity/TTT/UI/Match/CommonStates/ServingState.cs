/*
 * Holds the shared logic for the local player's serve. A subclass calls DisplayServe to show the
 * serve screen. Service begins only when the Joiner has both the player's ready signal and the
 * peer's ServeWhenReady, and then input is enabled and the timer starts. Serving moves to
 * rallying, and a time-out request goes to the time-out state once its send callback runs. A
 * failed serve leads to a yellow card or a red-card disqualification.
 */
using System;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;
using Dalvitro.Unity.TTT.UI.Serving;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
  public abstract class ServingState : MatchState, IMatchState, ICanResumeFromTimeOut
  {
    // private and protected
    private readonly Joiner       joiner;
    /// <summary>
    /// Null unless resumed from a time-out; ServiceCanNowBegin broadcasts it and OnLeave clears it.
    /// </summary>
    private          EventResumed onReadyEvent;
    private          ServeView    screen;

    protected ServingState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
    {
      onReadyEvent = null;
      joiner = new Joiner(ServiceCanNowBegin);
    }

    public bool FirstServeInGame { private get; set; }
    public bool NewServer        { private get; set; }

    // Commands from the network --------------------------------------------------------------------------------------

    public override void ConnectionFailed()
    {
      HideScreen();
      base.ConnectionFailed();
    }

    public override void ForfeitConfirmed()
    {
      HideScreen();
      // Cancelling stops a later ready signal or ServeWhenReady from starting service after the
      // forfeit.
      joiner.Cancel();
      base.ForfeitConfirmed();
    }

    // Network commands -----------------------------------------------------------------------------------------------

    public override void P1Serving()
    {
      Send(new ServingCommand());
      HideScreen();
      sm.TransitionTo_Rallying();
    }

    public override void P2Forfeits()
    {
      HideScreen();
      joiner.Cancel();
      base.P2Forfeits();
    }

    public override void RequestTimeOut()
    {
      // A time-out is refused when none remain or before the local ready signal; otherwise input
      // is locked and one time-out is spent before the request is sent.
      if (!model.Player1.HasTimeOutsRemaining) return;
      if (!joiner.IsReadyToServe) return;
      DisableInput();
      model.Player1.CalledTimeOut();
      Send(new CallTimeOutCommand(), TimeOutRequested);
    }

    // public ---------------------------------------------------------------------------------------------------------

    public void ResumeFromTimeOut()
    {
      view.RestoreForPlayer1Serving();
      onReadyEvent = new EventResumed();
    }

    public override void ServeWhenReady()
    {
      joiner.ServeWhenReady();
    }

    // private --------------------------------------------------------------------------------------------------------

    private void HideScreen()
    {
      if (screen == null) return;
      screen.HideAndDispose();
      screen = null;
    }

    private void OnP1FailedToServe()
    {
      // The handler needs the serve screen to show the card, so without one it logs and stops.
      if (screen == null)
      {
        M.LogError("ServingState.OnP1FailedToServe called when its screen is null.");
        return;
      }

      DisableInput();
      Broadcast(new EventPaused());
      // The model sets the warning level here; it is read afterwards and sent to the peer in
      // FailedToServeCommand.
      model.Player1.FailedToServe();
      var warning = model.Player1.Warning;
      Send(new FailedToServeCommand(warning));
      if (warning == Warnings.Yellow)
      {
        view.ShowWarningCardForPlayer1(Warnings.Yellow);
        // After the yellow card the serve restarts by broadcasting ServeWhenReady directly,
        // without going through the joiner again.
        screen.ShowYellowCard(() =>
                              {
                                Broadcast(new PrepareToResumeEvent());
                                Broadcast(new EventResumed());
                                Broadcast(new ServeWhenReady());
                                view.EnableInput();
                              });
      }
      else // the min warning for failing to serve is currently Yellow, so only expect red ('force quitters' warning is dealt with elsewhere)
      {
        model.Player1Disqualified();
        view.ShowWarningCardForPlayer1(Warnings.Red);
        screen.ShowRedCard();
        sm.TransitionTo_P1Disqualified();
      }
    }

    private void OnReadyToServe()
    {
      joiner.ReadyToServe();
    }

    private void ServiceCanNowBegin()
    {
      EnableInput();
      Broadcast(onReadyEvent);
      Broadcast(new ServeWhenReady());

      // always start timer - timer frames will only be sent if we're at the front of the received command queue
      screen.StartTimer();
    }

    private void TimeOutRequested()
    {
      HideScreen();
      sm.TransitionTo_TimeOut(this);
    }

    // Match State ----------------------------------------------------------------------------------------------------

    protected void DisplayServe()
    {
      EnableInput(); // it should already be enabled, but we can't be 100% sure
      if (FirstServeInGame || NewServer)
        view.DisplayForNewServer();
      // The screen's two callbacks feed the joiner's ready flag and the failed-serve handler.
      screen = FirstServeInGame
        ? view.Player1ToServeForFirstTimeInGame(OnReadyToServe, OnP1FailedToServe)
        : view.Player1ToServe(OnReadyToServe, OnP1FailedToServe);
    }

    protected override void OnEnter()
    {
      // The joiner lives as long as this state object, so each entry clears both join flags and
      // any cancel left from an earlier serve.
      joiner.Reset();
    }

    protected override void OnLeave()
    {
      screen = null;
      onReadyEvent = null;
    }

    /// <summary>
    /// Join two asynchronous conditions (PlayerIsReady and ServeWhenReady) and fire the event when both are true.
    /// </summary>
    private class Joiner
    {
      private readonly Action action;
      private          bool   serveWhenReady;
      private          bool   cancelled;

      public Joiner(Action action)
      {
        this.action = action;
      }

      /// <summary>
      /// Also gates RequestTimeOut, so a time-out can only be called after the local ready signal.
      /// </summary>
      public bool IsReadyToServe { get; private set; }

      public void Cancel()
      {
        cancelled = true;
      }

      public void ReadyToServe()
      {
        IsReadyToServe = true;
        TestJoin();
      }

      public void Reset()
      {
        cancelled = false;
        IsReadyToServe = false;
        serveWhenReady = false;
      }

      public void ServeWhenReady()
      {
        serveWhenReady = true;
        TestJoin();
      }

      private void TestJoin()
      {
        // While cancelled nothing fires until Reset; otherwise the action runs on whichever of
        // ServeWhenReady or ReadyToServe arrives second.
        if (cancelled) return;
        if (!serveWhenReady || !IsReadyToServe) return;
        action.Invoke();
      }
    }
  }
}
