/*
 * Builds fluent chains for the receiving side: wait for one message of a given type, optionally
 * send a reply, and give up after a deadline. Expect or ExpectToAcknowledge starts the chain,
 * RespondWith fixes the reply, TimeOutAfter sets the deadline, and OnResponseAck or Run yields a
 * CallingResponse whose Run subscribes and starts the timer. CallingResponse handles only the
 * first matching message, sends the reply and resends it on nacks and transport time-outs until it
 * is acked, the deadline passes, or the network fails or is disposed.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
  public class CommandExpector
  {
    private readonly INetwork network;

    public CommandExpector(INetwork network)
    {
      this.network = network;
    }

    public IExpectCommand_ExpectResponse<T> Expect<T>(Action<T> onReceived) where T : IMessage
    {
      return new ExpectResponse<T>(network, onReceived);
    }

    public IExpectCommand_RespondWithResponse<T> ExpectToAcknowledge<T>(Action<T> onReceived)
      where T : INeedAcknowledging
    {
      // The reply is an AcknowledgingCommand built from the received message's Id, which the
      // sending side compares against the Id of its request.
      return new RespondWithResponse<T>(network, onReceived,
        rc => new AcknowledgingCommand(rc.Id));
    }

    private class ExpectResponse<T> : IExpectCommand_ExpectResponse<T> where T : IMessage
    {
      private readonly INetwork network;
      private readonly Action<T> onReceived;

      public ExpectResponse(INetwork network, Action<T> onReceived)
      {
        this.network = network;
        this.onReceived = onReceived;
      }

      public IExpectCommand_RespondWithResponse<T> RespondWith(ICommand command)
      {
        return new RespondWithResponse<T>(network, onReceived, rc => command);
      }

      public IExpectCommand_TimeOutResponse<T> TimeOutAfter(float seconds, Action timeOutHandler)
      {
        // No reply: the factory returns null, so the message is only passed to onReceived.
        return new TimeOutResponse<T>(network, onReceived, rc => null, seconds, timeOutHandler);
      }
    }

    private class RespondWithResponse<T> : IExpectCommand_RespondWithResponse<T> where T : IMessage
    {
      private readonly Func<T, ICommand> getResponseCommand;
      private readonly INetwork network;
      private readonly Action<T> onReceived;

      public RespondWithResponse(INetwork network, Action<T> onReceived, Func<T, ICommand> getResponseCommand)
      {
        this.network = network;
        this.onReceived = onReceived;
        this.getResponseCommand = getResponseCommand;
      }


      public IExpectCommand_TimeOutResponse<T> TimeOutAfter(float seconds, Action timeOutHandler)
      {
        return new TimeOutResponse<T>(network, onReceived, getResponseCommand, seconds, timeOutHandler);
      }
    }

    private class TimeOutResponse<T> : IExpectCommand_TimeOutResponse<T> where T : IMessage
    {
      private readonly Func<T, ICommand> getResponseCommand;
      private readonly INetwork network;
      private readonly Action<T> onReceived;
      private readonly float timeOut;
      private readonly Action timeOutHandler;

      public TimeOutResponse(INetwork network, Action<T> onReceived, Func<T, ICommand> getResponseCommand,
        float timeOut, Action timeOutHandler)
      {
        this.getResponseCommand = getResponseCommand;
        this.network = network;
        this.onReceived = onReceived;
        this.timeOut = timeOut;
        this.timeOutHandler = timeOutHandler;
      }

      public IExpectCommand_CallingResponse OnResponseAck(Action<T> ackHandler)
      {
        return new CallingResponse<T>(network, onReceived, getResponseCommand, timeOut, timeOutHandler, ackHandler);
      }

      public void Run()
      {
        // Run without an ack handler supplies a no-op one, which suits the null-reply chain since
        // no ack will ever arrive.
        OnResponseAck(c => { }).Run();
      }
    }

    private class CallingResponse<TExpectedCommand> : IExpectCommand_CallingResponse where TExpectedCommand : IMessage
    {
      private readonly Action<TExpectedCommand> ackHandler;
      private readonly ActionsToken disposeToken;
      private readonly Func<TExpectedCommand, ICommand> getResponseCommand;
      private readonly INetwork network;
      private readonly Action<TExpectedCommand> onReceived;
      private readonly float timeOut;
      private readonly Action timeOutHandler;
      /// <summary>
      /// Kept so ackHandler receives the message that prompted the reply once that reply is acked.
      /// </summary>
      private TExpectedCommand expectedCommand;
      /// <summary>
      /// True while the type subscription is live; lets Unsubscribe remove the handler at most once
      /// across the receive and cleanup paths.
      /// </summary>
      private bool subscribed;
      private Timer overallTimer;
      private ICommand responseCommand;

      public CallingResponse(INetwork network, Action<TExpectedCommand> onReceived,
        Func<TExpectedCommand, ICommand> getResponseCommand,
        float timeOut, Action timeOutHandler, Action<TExpectedCommand> ackHandler)
      {
        this.network = network;
        this.onReceived = onReceived;
        this.getResponseCommand = getResponseCommand;
        this.timeOut = timeOut;
        this.timeOutHandler = timeOutHandler;
        this.ackHandler = ackHandler;
        disposeToken = new ActionsToken();
        network.SubscribeToNetworkDisposing(OnNetworkDisconnected, disposeToken);
        network.SubscribeToNetworkFailed(OnNetworkDisconnected, disposeToken);
      }

      public void Run()
      {
        overallTimer = new Timer(timeOut, OnOverallTimerFired);
        subscribed = true;
        network.SubscribeTo<TExpectedCommand>(OnExpectedCommandReceived, disposeToken);
        overallTimer.Start();
      }

      private void OnExpectedCommandReceived(TExpectedCommand expectedCommand)
      {
        this.expectedCommand = expectedCommand;
        // Unsubscribing at once makes this one-shot, so a second message of the same type is
        // ignored, while disposeToken stays alive so disconnect events still reach the pending
        // reply.
        Unsubscribe();
        responseCommand = getResponseCommand(expectedCommand);
        // With no reply to send, cleanup runs straight away, which also disposes the timer so the
        // time-out handler never fires.
        if (responseCommand == null)
        {
          TidyUp();
        }
        else
        {
          responseCommand.Acked += OnResponseCommandAcked;
          responseCommand.Nacked += OnResponseCommandNacked;
          responseCommand.TimedOut += OnResponseCommandTimedOut;
          network.Send(responseCommand);
        }
        // onReceived runs after the reply is handed to the network, and also on the null-reply
        // path after cleanup.
        onReceived.InvokeIfNotNull(expectedCommand);
      }

      private void OnNetworkDisconnected(INetwork network)
      {
        if (responseCommand != null)
          responseCommand.Cancel();
        TidyUp();
      }

      private void OnResponseCommandAcked(ICommand cmd)
      {
        TidyUp();
        // Cleanup comes before the handler, so a later nack or time-out on the reply finds no
        // handlers attached and cannot resend.
        ackHandler(expectedCommand);
      }

      private void OnResponseCommandNacked(ICommand cmd)
      {
        Retry();
      }

      private void OnResponseCommandTimedOut(ICommand cmd)
      {
        Retry();
      }

      private void OnOverallTimerFired()
      {
        if (responseCommand != null)
          responseCommand.Cancel();
        TidyUp();
        timeOutHandler.InvokeIfNotNull();
      }

      private void Retry()
      {
        // Resends only when more than 0.1 seconds of the deadline remain; closer than that the
        // timer's firing ends the exchange.
        if (overallTimer.Remaining > 0.1f)
        {
          network.Send(responseCommand);
        }
      }

      private void TidyUp()
      {
        Unsubscribe();
        disposeToken.Dispose();
        if (responseCommand != null)
        {
          responseCommand.Acked -= OnResponseCommandAcked;
          responseCommand.Nacked -= OnResponseCommandNacked;
          responseCommand.TimedOut -= OnResponseCommandTimedOut;
        }
        // May be null when the network fails or is disposed before Run has created the timer.
        overallTimer.DisposeIfNotNull();
      }

      private void Unsubscribe()
      {
        if (!subscribed)
          return;

        subscribed = false;
        network.UnsubscribeFrom<TExpectedCommand>(OnExpectedCommandReceived);
      }
    }
  }
}
