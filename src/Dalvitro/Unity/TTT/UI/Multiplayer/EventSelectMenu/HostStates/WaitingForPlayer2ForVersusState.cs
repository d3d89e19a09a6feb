/*
 * Host state that sends the versus match ready command and waits for the guest's
 * ReadyToPlayCommand with a timeout of 10. The reply switches the view to the multiplayer scene.
 * On timeout the host disconnects and moves to network failed.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.HostStates
{
  public class WaitingForPlayer2ForVersusState : HostBaseState
  {
    public WaitingForPlayer2ForVersusState(
      EventSelectHostContext context
      ) : base(context)
    {
    }

    /// <summary>
    /// Must be set before Enter, which sends it.
    /// </summary>
    public HostReadyToStartMatchCommand Command { private get; set; }

    public override void Enter()
    {
      Network.Execute(Command)
        .ExpectResponse<ReadyToPlayCommand>(OnP2ReadyToPlay)
        .TimeOutAfter(10, OnTimeOut)
        .Run();

      View.WaitingForP2();
    }

    /// <summary>
    /// Drops the command so this state does not hold it once left.
    /// </summary>
    public override void Leave() => Command = null;

    public override void NetworkFailed() =>
      context.TransitionTo_NetworkFailed();

    public override void P2Disconnected()
    {
      // Cancels the command sent in Enter before moving to player 2 disconnected.
      Command.Cancel();
      context.TransitionTo_Player2Disconnected();
    }

    void OnP2ReadyToPlay(ReadyToPlayCommand cmd) =>
      View.SwitchToMultiplayerScene();

    void OnTimeOut()
    {
      // Disconnects before changing state, so the failure screen is shown with the link already
      // closed.
      Network.Disconnect();
      context.TransitionTo_NetworkFailed();
    }
  }
}
