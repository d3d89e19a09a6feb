/*
 * Handles an aborted match. On entry it locks input, records the abort on the model and shows the
 * aborted screen with both players. It then pauses and saves play time and reports an aborted
 * multiplayer result. Connection failures and forfeit confirmations are ignored, and quitting
 * returns to the main menu.
 */
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
  public class MatchAbortedState : MatchState
  {
    public MatchAbortedState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
    {
    }

    public override void ConnectionFailed()
    {
    }

    public override void ForfeitConfirmed()
    {
    }

    protected override void OnEnter()
    {
      DisableInput();
      model.MatchAborted();
      view.DisplayMatchAborted(model.Player1, model.Player2, OnQuit);
      model.PlayTimeTracker.PauseAndSave();
      Track.EventCompletedMultiplayer((int) model.Player1.Results.PrestigeWon, EventResult.Aborted, model.PlayTimeTracker.SessionElapsedMilliseconds);
    }

    private void OnQuit()
    {
      MainMenuEntryPointBase.DirectAccessor = new MainMenuTableDirectAccess();
      view.SwitchToMainMenu();
    }
  }
}
