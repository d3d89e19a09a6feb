/*
 * Guest state with input enabled while waiting on the host. A host ready command first tells the
 * view, then moves to the matching starting state with the same command. Player 1's disconnect
 * request opens the confirmation. Network failure or player 2 leaving move to their own states.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.GuestStates
{
  public class WaitingForPlayer2State : GuestBaseState
  {
    public WaitingForPlayer2State(EventSelectGuestContext context) :
      base(context)
    {
    }

    public override void Enter() => View.EnableInput();

    public override void NetworkFailed() =>
      context.TransitionTo_NetworkFailedState();

    public override void HostReadyToStartTheMatch(
      HostReadyToStartMatchCommand cmd)
    {
      // The view is told before the transition, whose Enter then disables input.
      View.ReadyToStart();
      context.TransitionTo_StartingMatch(cmd);
    }

    public override void HostReadyToStartTheMiniGame(
      HostReadyToStartGlassTableCommand cmd)
    {
      View.ReadyToStart();
      context.TransitionTo_StartingMiniGame(cmd);
    }

    public override void P1RequestsDisconnect() =>
      context.TransitionTo_ConfirmingDisconnect();

    public override void Player2Disconnected() =>
      context.TransitionTo_Player2Disconnected();
  }
}
