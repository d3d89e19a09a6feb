/*
 * Sends an acknowledgement for a received command and resends it until the peer confirms receipt
 * or a deadline passes. The constructor builds an AcknowledgingCommand carrying the received
 * command's Id, hooks its Acked, Nacked and TimedOut events and registers for network failure. Run
 * starts the deadline timer and sends. Nacks and transport time-outs trigger immediate resends, an
 * ack calls onSuccess, and the timer firing cancels the command and calls onTimeOut.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
  public class Acknowledger
  {
    private readonly AcknowledgingCommand command;
    private readonly ActionsToken disposeToken;
    private readonly Action onSuccess;
    private readonly Action onTimeOut;
    private readonly INetwork network;
    private readonly Timer timer;


    public Acknowledger(INetwork network, INeedAcknowledging cmd, float timeOut, Action onSuccess, Action onTimeOut)
    {
      this.network = network;
      this.onSuccess = onSuccess;
      this.onTimeOut = onTimeOut;
      disposeToken = new ActionsToken();
      timer = new Timer(timeOut, OnTimerFired);
      command = new AcknowledgingCommand(cmd.Id);
      command.Acked += OnCommandAcked;
      command.Nacked += OnCommandNacked;
      command.TimedOut += OnCommandTimedOut;
      network.SubscribeToNetworkFailed(OnNetworkFailed, disposeToken);
    }

    public void Run()
    {
      timer.Start();
      network.Send(command);
      network.ForceDispatch();
    }

    private void OnCommandAcked(Lanrimex.Core.Networking.ICommand cmd)
    {
      TidyUp();
      onSuccess.InvokeIfNotNull();
    }

    private void OnCommandNacked(Lanrimex.Core.Networking.ICommand cmd)
    {
      Retry();
    }

    private void OnCommandTimedOut(Lanrimex.Core.Networking.ICommand cmd)
    {
      Retry();
    }

    private void OnNetworkFailed(INetwork network)
    {
      command.Cancel();
      TidyUp();

    }

    private void OnTimerFired()
    {
      command.Cancel();
      TidyUp();
      onTimeOut.InvokeIfNotNull();
    }

    private void Retry()
    {
      // Skips the resend when under 0.1 seconds of the deadline remain, for example 0.05 left of a
      // 3 second timer, because the timer's firing will cancel the command.
      if (timer.Remaining < 0.1f)
      {
        return;
      }
      network.Send(command);
      network.ForceDispatch();
    }

    private void TidyUp()
    {
      // Disposing the token drops the network-failure subscription, and detaching the handlers
      // stops a late ack or nack from resending or calling onSuccess again.
      disposeToken.Dispose();
      command.Acked -= OnCommandAcked;
      command.Nacked -= OnCommandNacked;
      command.TimedOut -= OnCommandTimedOut;
      timer.DisposeIfNotNull();
    }
  }
}
