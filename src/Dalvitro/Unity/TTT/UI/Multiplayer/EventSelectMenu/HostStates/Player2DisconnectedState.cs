/*
 * Host state that shows player 2 left, using Session.Player2's name, and then ignores all later
 * events.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.HostStates
{
  public class Player2DisconnectedState : HostBaseState
  {
    public Player2DisconnectedState(
      EventSelectHostContext context) : base(context)
    {
    }

    public override void Enter() => View.P2Disconnected(Session.Player2.Name);
  }
}
