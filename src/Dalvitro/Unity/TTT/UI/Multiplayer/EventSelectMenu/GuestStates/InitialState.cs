/*
 * First guest state, which does nothing on Enter. Host ready commands go straight to the starting
 * states, and network failure or player 2 leaving go to their states. A disconnect request from
 * player 1 is ignored.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.GuestStates
{
  public class InitialState : GuestBaseState
  {
    public InitialState(EventSelectGuestContext context) : base(context)
    {
    }

    public override void HostReadyToStartTheMatch(
      HostReadyToStartMatchCommand cmd) =>
      context.TransitionTo_StartingMatch(cmd);

    public override void HostReadyToStartTheMiniGame(
      HostReadyToStartGlassTableCommand cmd) =>
      context.TransitionTo_StartingMiniGame(cmd);

    public override void NetworkFailed() =>
      context.TransitionTo_NetworkFailedState();

    public override void Player2Disconnected() =>
      context.TransitionTo_Player2Disconnected();
  }
}
