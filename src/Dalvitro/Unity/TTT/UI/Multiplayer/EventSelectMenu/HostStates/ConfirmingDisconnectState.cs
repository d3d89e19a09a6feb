/*
 * Host state that shows the leave confirmation. Confirming goes to the disconnected state, and
 * cancelling returns to player 1 choosing an event. Network failure or player 2 leaving still move
 * on while the dialog is open.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.HostStates
{
  public class ConfirmingDisconnectState : HostBaseState
  {
    public ConfirmingDisconnectState(
      EventSelectHostContext context
      ) : base(context)
    {
    }

    public override void Enter() =>
      View.ConfirmDisconnect(OnConfirmed, OnCancelled);

    public override void NetworkFailed() =>
      context.TransitionTo_NetworkFailed();

    public override void P2Disconnected() =>
      context.TransitionTo_Player2Disconnected();

    void OnCancelled() =>
      context.TransitionTo_Player1ChoosingEvent();

    void OnConfirmed() =>
      context.TransitionTo_Disconnected();
  }
}
