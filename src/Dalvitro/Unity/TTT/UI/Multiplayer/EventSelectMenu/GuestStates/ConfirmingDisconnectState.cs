/*
 * Asks the guest to confirm leaving while still tracking host messages that arrive meanwhile.
 * Confirming goes to the disconnected state. Cancelling runs whatever onCancel holds at that
 * moment, so the dialog's outcome can change after it opens.
 */
using System;

using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.GuestStates
{
  public class ConfirmingDisconnectState : GuestBaseState
  {
    private Action onCancel;

    public ConfirmingDisconnectState(EventSelectGuestContext context) :
      base(context)
    {
    }

    public override void Enter()
    {
      // The default on cancel is to go back to waiting. Enter sets it before the dialog can call
      // Cancelled.
      onCancel = context.TransitionTo_WaitingForPlayer2;
      View.ConfirmDisconnect(Confirmed, Cancelled);
    }

    public override void HostReadyToStartTheMatch(
      HostReadyToStartMatchCommand cmd)
    {
      // If the host is ready while the dialog is open, cancelling now starts that match with this
      // command instead of going back to waiting. If a later command arrives, it replaces this
      // one.
      onCancel = () =>
        context.TransitionTo_StartingMatch(cmd);
    }

    public override void HostReadyToStartTheMiniGame(
      HostReadyToStartGlassTableCommand cmd)
    {
      onCancel = () =>
        context.TransitionTo_StartingMiniGame(cmd);
    }
    public override void NetworkFailed() =>
      context.TransitionTo_NetworkFailedState();

    public override void Player2Disconnected() =>
      context.TransitionTo_Player2Disconnected();

    void Cancelled() => onCancel();

    void Confirmed() => context.TransitionTo_Disconnected();
  }
}
