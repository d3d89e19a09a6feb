namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.GuestStates
{
  /// <summary>
  /// Terminal guest state after confirming leaving; every event is ignored.
  /// </summary>
  public class DisconnectedState : GuestBaseState
  {
    public DisconnectedState(EventSelectGuestContext context) : base(context)
    {
    }
  }
}
