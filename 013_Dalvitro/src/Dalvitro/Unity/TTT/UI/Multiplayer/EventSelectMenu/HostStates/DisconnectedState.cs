namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.HostStates
{
  /// <summary>
  /// Terminal host state after the host confirms leaving; it overrides no handler, so every later
  /// event is ignored.
  /// </summary>
  public class DisconnectedState : HostBaseState
  {
    public DisconnectedState(EventSelectHostContext context) : base(context)
    {
    }
  }
}
