/*
 * Holds the shared logic for waiting on the opponent's serve. A subclass calls DisplayReceiving to
 * show the receive screen, whose OnReady callback sends ServeWhenReadyCommand over the network.
 * From there the opponent's serve moves to rallying and a time-out goes to the time-out state. A
 * failure to serve leads either to a yellow-card resume or to a red-card disqualification.
 */
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;
using Dalvitro.Unity.TTT.UI.Serving;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
  public abstract class ReceivingState : MatchState, IMatchState, ICanResumeFromTimeOut
  {
    /// <summary>
    /// Null unless the state was resumed from a time-out, when OnReady broadcasts this
    /// EventResumed; OnLeave clears it.
    /// </summary>
    private EventResumed onReadyEvent;
    private ReceiveView  screen;

    protected ReceivingState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
    {
    }

    /// <summary>
    /// Can only be set from outside; DisplayReceiving reads it together with NewServer to choose
    /// the screen and the new-server display.
    /// </summary>
    public bool FirstServeInGame { private get; set; }
    public bool NewServer        { private get; set; }

    // Commands from the network --------------------------------------------------------------------------------------

    public override void ConnectionFailed()
    {
      HideScreen();
      base.ConnectionFailed();
    }

    public override void P2CallsTimeOut()
    {
      DisableInput();
      model.Player2.CalledTimeOut();
      TimeOut();
    }

    public override void P2FailedToServe(Warnings warning)
    {
      // The handler needs the receive screen to show the card, so without one it logs and stops.
      if (screen == null)
      {
        M.LogError("ReceivingState.OnP2FailedToServe called when its screen is null.");
        return;
      }

      DisableInput();
      Broadcast(new EventPaused());
      model.Player2.UpdateWarningCard(warning);
      // Yellow keeps play going: when the card's callback runs, the resume events and
      // PrepareToReceive are broadcast and input is re-enabled.
      if (warning == Warnings.Yellow)
      {
        view.ShowWarningCardForPlayer2(Warnings.Yellow);
        screen.ShowYellowCard(model.Player2.Name, () =>
                                                   {
                                                     Broadcast(new PrepareToResumeEvent());
                                                     Broadcast(new EventResumed());
                                                     Broadcast(new PrepareToReceive());
                                                     view.EnableInput();
                                                   });
      }
      else // the min warning for failing to serve is currently Yellow, so only expect red ('force quitters' warning is dealt with elsewhere)
      {
        // The model and view are updated before the transition to the P2-disqualified state.
        model.Player2Disqualified();
        view.ShowWarningCardForPlayer2(Warnings.Red);
        screen.ShowRedCard();
        sm.TransitionTo_P2Disqualified();
      }
    }

    public override void P2Forfeits()
    {
      HideScreen();
      base.P2Forfeits();
    }

    public override void P2Serving()
    {
      HideScreen();
      sm.TransitionTo_Rallying();
    }

    public void ResumeFromTimeOut()
    {
      view.RestoreForPlayer2Serving();
      onReadyEvent = new EventResumed();
    }

    // private --------------------------------------------------------------------------------------------------------

    private void HideScreen()
    {
      // Returns early when there is no screen, so repeated calls do nothing.
      if (screen == null) return;
      screen.HideAndDispose();
      screen = null;
    }

    private void OnReady()
    {
      Send(new ServeWhenReadyCommand());
      Broadcast(onReadyEvent);
      Broadcast(new PrepareToReceive());
    }

    private void TimeOut()
    {
      HideScreen();
      sm.TransitionTo_TimeOut(this);
    }

    // Match State ----------------------------------------------------------------------------------------------------

    protected void DisplayReceiving()
    {
      // The new-server display is shown for the first serve of a game or when service has changed
      // hands.
      if (FirstServeInGame || NewServer)
        view.DisplayForNewServer();
      screen = FirstServeInGame
        ? view.Player2ToServeForFirstTimeInGame(OnReady)
        : view.Player2ToServe(OnReady);
    }

    protected override void OnLeave()
    {
      screen = null;
      onReadyEvent = null;
    }
  }
}
