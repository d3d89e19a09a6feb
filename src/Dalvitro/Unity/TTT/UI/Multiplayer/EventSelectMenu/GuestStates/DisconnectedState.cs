namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.GuestStates
{
  /// <summary>
  /// Terminal guest state after confirming leaving: it goes back to the main menu, and every later
  /// event is ignored.
  /// </summary>
  public class DisconnectedState : GuestBaseState
  {
    public DisconnectedState(EventSelectGuestContext context) : base(context)
    {
    }

    public override void Enter() => View.SwitchToMainMenu();
  }
}
