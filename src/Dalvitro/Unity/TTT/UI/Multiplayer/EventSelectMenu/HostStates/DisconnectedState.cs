namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.HostStates
{
  /// <summary>
  /// Terminal host state after the host confirms leaving: it goes back to the main menu, and every
  /// later event is ignored.
  /// </summary>
  public class DisconnectedState : HostBaseState
  {
    public DisconnectedState(EventSelectHostContext context) : base(context)
    {
    }

    public override void Enter() => View.SwitchToMainMenu();
  }
}
