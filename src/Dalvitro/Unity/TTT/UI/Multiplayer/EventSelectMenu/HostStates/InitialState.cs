/*
 * First host state, with no Enter action. It reacts only to network failure and player 2 leaving.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.HostStates
{
  public class InitialState : HostBaseState
  {
    public InitialState(EventSelectHostContext context) : base(context)
    {
    }

    public override void NetworkFailed() =>
      context.TransitionTo_NetworkFailed();

    public override void P2Disconnected() =>
      context.TransitionTo_Player2Disconnected();
  }
}
