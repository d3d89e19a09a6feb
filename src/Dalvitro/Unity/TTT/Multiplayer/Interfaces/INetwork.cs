/*
 * Network link for multiplayer sessions. It covers plain sends, sends with feedback or
 * acknowledgement, fluent Execute and Expect chains, remote time requests and synchronisation of
 * acknowledged commands. Incoming traffic arrives through typed, collect-data, received-batch,
 * disposing and failed subscriptions. All five take an IDisposer token and each has a matching
 * Unsubscribe call. The connection time-out can be set, enabled or disabled.
 */
using Lanrimex.Core.Networking;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface INetwork : IDisposable
    {
        uint ConnectionTimeOut { get; set; }

        bool IsConnected { get; }

        float NetworkStrength { get; }

        /// <summary>
        /// Takes a float time-out; both outcome callbacks are optional and default to null.
        /// </summary>
        void Acknowledge(INeedAcknowledging cmd,
                         float timeOut,
                         Action onSuccess = null,
                         Action onTimeOut = null);

        void DisableConnectionTimeOut();
        void Disconnect();
        /// <summary>
        /// timeout is a nullable uint that is null when omitted.
        /// </summary>
        void EnableConnectionTimeOut(uint? timeout = null);
        /// <summary>
        /// Returns the stage that follows RespondWith, so the caller moves straight to
        /// TimeOutAfter; the expected type must need acknowledging.
        /// </summary>
        IExpectCommand_RespondWithResponse<TExpectedCommand> AutoAcknowledge<TExpectedCommand>(Action<TExpectedCommand> onReceived = null) where TExpectedCommand : INeedAcknowledging;
        /// <summary>
        /// Overload resolution picks the acknowledged form below when the argument's static type is
        /// INeedAcknowledging, because that type also converts to ICommand and so is more specific.
        /// An ICommand-typed argument takes this plain path.
        /// </summary>
        IExecuteCommand_ExecuteResponse Execute(ICommand command);
        IExecuteCommand_ExecuteAcknowledgeResponse Execute(INeedAcknowledging command);
        IExpectCommand_ExpectResponse<TExpectedCommand> Expect<TExpectedCommand>(Action<TExpectedCommand> onReceived = null) where TExpectedCommand : IMessage;
        void Flush();
        void ForceDispatch();
        /// <summary>
        /// onRetrieved receives a RemoteTime; the time-out callback and disposer are optional.
        /// </summary>
        void RequestRemoteTime(Action<RemoteTime> onRetrieved,
                               Action onTimeOut = null,
                               IDisposer disposer = null);

        void Send<T>(T message) where T : IMessage;
        /// <summary>
        /// The second overload adds an Action named onDispatch.
        /// </summary>
        void Send<T>(T message, Action onDispatch) where T : IMessage;
        /// <summary>
        /// The two overloads differ only in callback type, Action or Action&lt;ICommand&gt;, so a
        /// lambda's parameter count selects the overload.
        /// </summary>
        void SendWithFeedback<T>(T command,
                                 Action onAck = null,
                                 Action onNack = null,
                                 Action onTimeOut = null) where T : ICommand;

        void SendWithFeedback<T>(T command,
                                 Action<ICommand> onAck = null,
                                 Action<ICommand> onNack = null,
                                 Action<ICommand> onTimeOut = null) where T : ICommand;

        void SubscribeTo<T>(Action<T> subscriber,
                            IDisposer token) where T : IMessage;

        void SubscribeToCollectData(Action<INetwork> action,
                                    IDisposer token);

        void SubscribeToMessagesReceived(Action<IMessage[]> action,
                                         IDisposer token);

        void SubscribeToNetworkDisposing(Action<INetwork> action,
                                         IDisposer token);

        void SubscribeToNetworkFailed(Action<INetwork> action,
                                      IDisposer token);

        /// <summary>
        /// Unlike Acknowledge, it returns an IDisposeToken and requires the success callback;
        /// critical defaults to false.
        /// </summary>
        IDisposeToken Synchronise<T>(T command,
                                     float timeOut,
                                     Action onSucceess,
                                     Action onTimeOut = null,
                                     bool critical = false) where T : INeedAcknowledging;

        /// <summary>
        /// Each Unsubscribe call pairs with the Subscribe call of the same kind and takes the same
        /// delegate.
        /// </summary>
        void UnsubscribeFrom<T>(Action<T> subscriber) where T : IMessage;
        void UnsubscribeFromCollectData(Action<INetwork> action);
        void UnsubscribeFromMessagesReceived(Action<IMessage[]> action);
        void UnsubscribeFromNetworkDisposing(Action<INetwork> action);
        void UnsubscribeFromNetworkFailed(Action<INetwork> action);
    }
}
