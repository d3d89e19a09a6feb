/*
 * Host state that shows the lost connection message and ignores later events.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.HostStates
{
  public class NetworkFailedState : HostBaseState
  {
    public NetworkFailedState(EventSelectHostContext context) : base(context)
    {
    }

    public override void Enter() => View.LostConnection();
  }
}
