/*
 * Builds fluent chains that send a command and wait for a reply. Execute picks a start object,
 * ExpectResponse or OnAcknowledged names the reply, TimeOutAfter sets a deadline, and Run on the
 * resulting TimeOutResponse does the sending. A command needing acknowledgement gets a fresh Id
 * from a per-executor counter, and its reply is an AcknowledgingCommand whose RespondingToId must
 * match it. TimeOutResponse resends on transport nacks, time-outs and a retry timer until a valid
 * reply arrives, the deadline passes or the network fails or is disposed, and each of those
 * endings removes its handlers and subscriptions.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
  public class CommandExecutor
  {
    private readonly INetwork network;
    /// <summary>
    /// Starts at 0 and each acknowledging Execute call takes the current value, so ids differ per
    /// executor until the uint counter wraps past its maximum.
    /// </summary>
    private uint nextId;

    public CommandExecutor(INetwork network)
    {
      this.network = network;
    }

    public IExecuteCommand_ExecuteResponse Execute(ICommand command)
    {
      return new ExecuteResponse(network, command);
    }

    public IExecuteCommand_ExecuteAcknowledgeResponse Execute(INeedAcknowledging command)
    {
      var id = nextId++;
      command.SetId(id);
      return new ExecuteAcknowledgeResponse(network, command);
    }

    private class ExecuteAcknowledgeResponse : IExecuteCommand_ExecuteAcknowledgeResponse
    {
      private readonly INeedAcknowledging command;
      private readonly INetwork network;

      public ExecuteAcknowledgeResponse(INetwork network, INeedAcknowledging command)
      {
        this.network = network;
        this.command = command;
      }

      public IExecutecommand_ExpectResponse OnAcknowledged(Action onSuccess)
      {
        // The reply's content is ignored: only a matching Id counts, after which onSuccess runs
        // with no arguments.
        return new ExpectResponse<AcknowledgingCommand>(network, command, __ => onSuccess(), ValidateResposne);
      }

      public IExecuteCommand_TimeOutResponse TimeOutAfter(float seconds, Action timeOutHandler)
      {
        // Skipping OnAcknowledged leaves a no-op reply handler, so only the time-out handler
        // reports anything.
        return new TimeOutResponse<AcknowledgingCommand>(network, command, _ => { }, seconds, timeOutHandler,
          ValidateResposne);
      }

      private bool ValidateResposne(AcknowledgingCommand r)
      {
        return r.RespondingToId == command.Id;
      }
    }

    private class ExecuteResponse : IExecuteCommand_ExecuteResponse
    {
      private readonly ICommand command;
      private readonly INetwork network;

      public ExecuteResponse(INetwork network, ICommand command)
      {
        this.network = network;
        this.command = command;
      }

      public IExecutecommand_ExpectResponse ExpectResponse<T>(Action<T> responseHandler) where T : IMessage
      {
        return new ExpectResponse<T>(network, command, responseHandler);
      }
    }

    private class ExpectResponse<T> : IExecutecommand_ExpectResponse where T : IMessage
    {
      private readonly ICommand command;
      private readonly Action<T> responseHandler;
      private readonly Func<T, bool> validateResponse;
      private readonly INetwork network;

      public ExpectResponse(INetwork network, ICommand command, Action<T> responseHandler,
        Func<T, bool> validateResponse = null)
      {
        this.network = network;
        this.command = command;
        this.responseHandler = responseHandler;
        this.validateResponse = validateResponse;
      }


      public IExecuteCommand_TimeOutResponse TimeOutAfter(float seconds, Action timeOutHandler)
      {
        return new TimeOutResponse<T>(network, command, responseHandler, seconds, timeOutHandler, validateResponse);
      }
    }

    private class TimeOutResponse<T> : IExecuteCommand_TimeOutResponse where T : IMessage
    {
      /// <summary>
      /// Delay in seconds before a resend after a transport ack, and also the time that must remain
      /// on the overall timer for any resend.
      /// </summary>
      private const float retryPeriod = 0.25f;
      private readonly ICommand command;
      private readonly ActionsToken disposeToken;
      private readonly Action<T> responseHandler;
      private readonly INetwork network;
      private readonly float timeOut;
      private readonly Action timeOutHandler;
      private readonly Func<T, bool> validateResponse;
      private Timer overallTimer;
      private Timer retryTimer;

      public TimeOutResponse(INetwork network, ICommand command, Action<T> responseHandler, float timeOut,
        Action timeOutHandler, Func<T, bool> validateResponse = null)
      {
        // A missing validator, as from ExecuteResponse, accepts every message of type T.
        this.validateResponse = validateResponse ?? (__ => true);
        this.network = network;
        this.command = command;
        this.responseHandler = responseHandler;
        this.timeOut = timeOut;
        this.timeOutHandler = timeOutHandler;
        disposeToken = new ActionsToken();
        // Registered in the constructor, before Run, and tied to disposeToken so TidyUp removes
        // them together with the reply subscription made in Run.
        network.SubscribeToNetworkDisposing(OnNetworkDisconnected, disposeToken);
        network.SubscribeToNetworkFailed(OnNetworkDisconnected, disposeToken);
      }

      public void Run()
      {
        overallTimer = new Timer(timeOut, OnOverallTimerFired);
        retryTimer = new Timer(retryPeriod, OnRetryTimerFired);
        command.Acked += OnCommandAcked;
        command.Cancelled += OnCommandCancelled;
        command.Nacked += OnCommandNacked;
        command.TimedOut += OnCommandTimedOut;
        network.SubscribeTo<T>(OnResponse, disposeToken);
        network.Send(command);
        network.ForceDispatch();
        overallTimer.Start();
      }

      private void OnCommandAcked(ICommand cmd)
      {
        // A transport ack only means the command arrived; the retry timer then calls Retry after
        // retryPeriod in case the reply has still not come.
        retryTimer.Start();
      }

      private void OnCommandCancelled(ICommand cmd)
      {
        TidyUp();
      }

      private void OnCommandNacked(ICommand cmd)
      {
        Retry();
      }

      private void OnCommandTimedOut(ICommand cmd)
      {
        Retry();
      }

      private void OnNetworkDisconnected(INetwork network)
      {
        // Detached before cancelling so that, should Cancel raise Cancelled, TidyUp is not also
        // routed through OnCommandCancelled besides the direct call below.
        command.Cancelled -= OnCommandCancelled;
        command.Cancel();
        TidyUp();
      }

      private void OnOverallTimerFired()
      {
        command.Cancel();
        retryTimer.Stop();
        TidyUp();
        timeOutHandler.InvokeIfNotNull();
      }

      private void OnResponse(T response)
      {
        if (!validateResponse(response))
        {
          return;
        }
        retryTimer.Stop();
        TidyUp();
        // Cleanup happens first, and the handler is deferred to the end of the frame, so it runs
        // after this network callback has returned.
        Chains.Wait.ForEndOfFrame(() => responseHandler(response));
      }

      private void OnRetryTimerFired()
      {
        Retry();
      }

      private void Retry()
      {
        // Resends only while more than retryPeriod remains; with 0.2 seconds left nothing is sent
        // and the overall timer's firing ends the exchange.
        if (overallTimer.Remaining > retryPeriod)
        {
          network.Send(command);
          network.ForceDispatch();
        }
      }

      private void TidyUp()
      {
        disposeToken.Dispose();
        command.Acked -= OnCommandAcked;
        command.Cancelled -= OnCommandCancelled;
        command.Nacked -= OnCommandNacked;
        command.TimedOut -= OnCommandTimedOut;
        // DisposeIfNotNull covers a network failure before Run, when neither timer has been
        // created yet.
        overallTimer.DisposeIfNotNull();
        retryTimer.DisposeIfNotNull();
      }
    }
  }
}
