/*
 * Runs one connection to a remote peer: a ThreadMarshalledNetworkAdapter wraps the network
 * interface, a Dispatcher queues outgoing messages, and incoming packets are deserialised and
 * handed to subscribers. Two hooks from Context.Networking drive it. OnPoll marshals the adapter,
 * polls the dispatcher and updates NetworkStrength. OnDispatch asks the flow controller whether to
 * send now, unless a dispatch was forced, then lets collectData subscribers queue data and
 * flushes. Session-critical commands that are nacked or time out stop both hooks and raise
 * networkFailed, while Dispose sends a TerminateCommand before tearing down.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dalvitro.Unity;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using UnityEngine;
using Lanrimex.Core.Diagnostics;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
	[Logger(LogLevels.None,"/logs/network.log")]
	public class Network : Interfaces.INetwork
	{
		public Network( INetworkInterface networkInterface, IMessageSerialiser serialiser, IMessageBroadcaster broadcaster, uint protocolId )
		{
			this.networkInterface = networkInterface;
			this.broadcaster = broadcaster;
			this.serialiser = serialiser;
			// Handed to the eventing subscriptions and the RemoteTimeRetriever; Dispose disposes
			// it once, after the terminate command has been flushed.
			this.disposeToken = new ActionsToken();

			this.adapter = new ThreadMarshalledNetworkAdapter( networkInterface, protocolId );
			this.dispatcher = new Dispatcher( adapter, serialiser );
			this.dispatchSubscribers = new List<Action>();

			// The flow controller measures its pacing in Unity frames through Time.frameCount.
			flowController = new NetworkFlowController( () => Time.frameCount );

			// The monitor gets Disconnect as its callback, so it can dispose this network by
			// itself.
			connectionMonitor = new ConnectionMonitor( this, Disconnect );
			remoteTimeRetriever = new RemoteTimeRetriever( disposeToken, adapter );

			adapter.Disconnected += OnAdapterDisconnected;
			adapter.ReceivedPacket += OnReceivedPacket;

			Context.Eventing.SubscribeToEvent<ProcessSuspendingEvent>( OnProcessSuspending, disposeToken );
			Context.Eventing.SubscribeToEvent<ProcessResumedEvent>( OnProcessResumed, disposeToken );

			Context.Networking.Poll += OnPoll;
			Context.Networking.Dispatch += OnDispatch;

			// The network reports itself connected from construction, before any packet arrives;
			// Dispose clears this.
			IsConnected = true;

			commandExecutor = new CommandExecutor( this );
			commandExpector = new CommandExpector( this );
		}

		private readonly ThreadMarshalledNetworkAdapter adapter;
		private readonly IMessageBroadcaster broadcaster;
		private readonly CommandExpector commandExpector;
		private readonly CommandExecutor commandExecutor;
		private readonly ConnectionMonitor connectionMonitor;
		private readonly Dispatcher dispatcher;
		private readonly ActionsToken disposeToken;
		private readonly NetworkFlowController flowController;
		private readonly INetworkInterface networkInterface;
		private readonly RemoteTimeRetriever remoteTimeRetriever;
		private readonly IMessageSerialiser serialiser;
		/// <summary>
		/// Message subscribers keyed by exact message type; the dictionary is created on the first
		/// SubscribeTo and set to null by Dispose.
		/// </summary>
		private Dictionary<Type, ArrayList> subscribers;

		/// <summary>
		/// The four callbacks start as no-op delegates, so they are invoked without null checks.
		/// </summary>
		private Action<Interfaces.INetwork> collectData = _ => { };
		private Action<IMessage[]> messagesReceived = _ => { };
		private Action<Interfaces.INetwork> networkDisposing = _ => { };
		private Action<Interfaces.INetwork> networkFailed = _ => { };
		/// <summary>
		/// One-shot callbacks that run after the next Flush; CallDispatchSubscribers swaps this
		/// list out.
		/// </summary>
		private List<Action> dispatchSubscribers;
		private bool disposed;
		/// <summary>
		/// Set by ForceDispatch, which Send calls for commands; it lets the next OnDispatch bypass
		/// the flow controller, and OnDispatch then clears it.
		/// </summary>
		private bool forceDispatch;

		public uint ConnectionTimeOut
		{
			get { return connectionMonitor.TimeOut; }
			set { connectionMonitor.TimeOut = value; }
		}

		public float NetworkStrength { get; private set; }

		public bool IsConnected { get; private set; }

		public void Dispose()
		{
			// IsConnected is cleared before the guard, so a repeated call still leaves the network
			// reported as disconnected.
			IsConnected = false;

			if ( disposed ) return;
			// Set before the flush below, so a Dispose reached from its dispatch callbacks returns
			// at the guard instead of tearing down a second time.
			disposed = true;

			dispatcher.Purge();
			Send( new TerminateCommand() );
			Flush();
			// The terminate command must be sent and flushed before the interface is disposed
			// below, or it would never leave.

			disposeToken.Dispose();

			M.Log( "**** **** ***** Network.Dispose *****  **** ****" );

			Context.Networking.Poll -= OnPoll;
			Context.Networking.Dispatch -= OnDispatch;
			adapter.ReceivedPacket -= OnReceivedPacket;

			dispatcher.Dispose();

			dispatchSubscribers.Clear();
			networkInterface.Dispose();

			connectionMonitor.Dispose();

			subscribers = null;
			// collectData is invoked only from OnDispatch, which was unhooked above, so no later
			// dispatch reaches the null.
			collectData = null;

			// Raised last, after the interface and the monitor are disposed, so handlers see a
			// fully torn-down network.
			networkDisposing( this );
		}

		public void Acknowledge( INeedAcknowledging cmd, float timeOut, Action onSuccess = null, Action onTimeOut = null )
		{
			var acknowledger = new Acknowledger( this, cmd, timeOut, onSuccess, onTimeOut );
			acknowledger.Run();
		}

		public void DisableConnectionTimeOut()
		{
			connectionMonitor.DisableTimeOut();
		}

		public void Disconnect()
		{
			Dispose();
		}

		/// <summary>
		/// The timeout is switched on first, and its length is replaced only when a value is given;
		/// null keeps the current TimeOut.
		/// </summary>
		public void EnableConnectionTimeOut( uint? timeout = null )
		{
			connectionMonitor.EnableTimeOut();

			if ( timeout.HasValue )
			{
				connectionMonitor.TimeOut = timeout.Value;
			}
		}

		public IExpectCommand_RespondWithResponse<TExpectedCommand> AutoAcknowledge<TExpectedCommand>( Action<TExpectedCommand> onReceived = null ) where TExpectedCommand : INeedAcknowledging
		{
			return commandExpector.ExpectToAcknowledge( onReceived );
		}

		public IExecuteCommand_ExecuteResponse Execute( ICommand command )
		{
			return commandExecutor.Execute( command );
		}

		public IExecuteCommand_ExecuteAcknowledgeResponse Execute( INeedAcknowledging command )
		{
			return commandExecutor.Execute( command );
		}

		public IExpectCommand_ExpectResponse<TExpectedCommand> Expect<TExpectedCommand>( Action<TExpectedCommand> onReceived = null ) where TExpectedCommand : IMessage
		{
			return commandExpector.Expect( onReceived );
		}

		public void Flush()
		{
			// Sends what the dispatcher has queued, then runs every callback registered through
			// Send(message, onDispatch).
			dispatcher.Dispatch();
			CallDispatchSubscribers();
		}

		public void ForceDispatch()
		{
			forceDispatch = true;
		}

		public void RequestRemoteTime( Action<RemoteTime> onRetrieved, Action onTimeOut = null, IDisposer disposer = null )
		{
			// With a disposer, disposing it later unsubscribes both callbacks; Start is called on
			// every request.
			if ( disposer != null )
			{
				disposer.Add( () => { remoteTimeRetriever.Unsubscribe( onRetrieved, onTimeOut ); } );
			}

			remoteTimeRetriever.Subscribe( onRetrieved, onTimeOut );
			remoteTimeRetriever.Start();
		}

		public void Send<T>( T message ) where T : IMessage
		{
			if ( adapter == null )
			{
				M.LogWarning( "Can't send message as network not configured." );
				return;
			}

			// A plain message waits in the queue until a dispatch gets past the flow controller; a
			// command also forces the next OnDispatch.
			var c = message as ICommand;
			if ( c == null )
			{
				dispatcher.Enqueue( message );
				return;
			}

			// Session-critical commands get failure handlers before they are queued, so a NACK or
			// a timeout leads to OnCriticalCommandFailed.
			if ( c is ISessionCritical ) RegisterCriticalCommand( c );

			dispatcher.Enqueue( c );
			ForceDispatch();
		}

		public void Send<T>( T message, Action onDispatch ) where T : IMessage
		{
			// The callback runs at the next Flush, along with every other pending callback.
			if ( onDispatch != null ) dispatchSubscribers.Add( onDispatch );
			Send( message );
		}

		public void SendWithFeedback<T>( T command, Action onAck = null, Action onNack = null, Action onTimeOut = null ) where T : ICommand
		{
			// Each parameterless callback is wrapped in a lambda that drops the command argument.
			if ( onAck != null ) command.Acked += c => onAck();
			if ( onNack != null ) command.Nacked += c => onNack();
			if ( onTimeOut != null ) command.TimedOut += c => onTimeOut();

			Send( command );
		}

		public void SendWithFeedback<T>( T command, Action<ICommand> onAck = null, Action<ICommand> onNack = null, Action<ICommand> onTimeOut = null ) where T : ICommand
		{
			if ( onAck != null ) command.Acked += onAck;
			if ( onNack != null ) command.Nacked += onNack;
			if ( onTimeOut != null ) command.TimedOut += onTimeOut;

			Send( command );
		}

		public IDisposeToken Synchronise<T>( T command, float timeOut, Action onSucceess, Action onTimeOut = null, bool critical = false ) where T : INeedAcknowledging
		{
			// Both peers send the same command; each side succeeds once its own command is
			// acknowledged and the peer's has arrived. Disposing the token drops both outcomes.
			var token = new ActionsToken();
			// ended is shared by success, timeout and token disposal, so at most one outcome runs,
			// and none runs after the token is disposed.
			var ended = false;
			var acknowledged = false;
			var received = false;
			token.Add( () => ended = true );

			Action succeedWhenBothDone = () =>
			{
				// Example: the peer's command arrives first, so received is true but acknowledged
				// is false and nothing runs; the later acknowledgement finds both true and calls
				// onSucceess.
				if ( ended || !acknowledged || !received ) return;
				ended = true;
				onSucceess();
			};
			// Both waits time out into this action; the first one to fire reports the timeout, and
			// the second finds ended set.
			Action timedOut = () =>
			{
				if ( ended ) return;
				ended = true;
				onTimeOut.InvokeIfNotNull();
			};

			// Critical registration happens before Execute, so a NACK or timeout on this command
			// also fails the session.
			if ( critical ) RegisterCriticalCommand( command );

			AutoAcknowledge<T>( c =>
			{
				received = true;
				succeedWhenBothDone();
			} ).TimeOutAfter( timeOut, timedOut ).Run();

			Execute( command ).OnAcknowledged( () =>
			{
				acknowledged = true;
				succeedWhenBothDone();
			} ).TimeOutAfter( timeOut, timedOut ).Run();

			return token;
		}

		public void SubscribeTo<T>( Action<T> subscriber, IDisposer token = null ) where T : IMessage
		{
			if ( subscribers == null ) subscribers = new Dictionary<Type, ArrayList>();

			ArrayList subScribersForType;
			// The key is typeof(T), but BroadcastMessage looks up the message's runtime type, so a
			// subscriber receives only messages whose type is exactly T.
			var type = typeof (T);

			if ( subscribers.ContainsKey( type ) )
			{
				subScribersForType = subscribers[type];
			}
			else
			{
				subScribersForType = new ArrayList();
				subscribers.Add( type, subScribersForType );
			}

			// A delegate already in the list is ignored, so subscribing twice still delivers each
			// message once.
			if ( subScribersForType.Contains( subscriber ) ) return;

			subScribersForType.Add( subscriber );

			if ( token != null ) token.Add( () => UnsubscribeFrom( subscriber ) );
		}

		public void SubscribeToCollectData( Action<Interfaces.INetwork> action, IDisposer token )
		{
			// A duplicate action is refused, and the text is passed to the check; token must not
			// be null, because its Add is called unconditionally.
			if ( collectData.AlreadyHasSubscriber( action, "Trying to subscribe to Network.CollectData twice." ) ) return;

			collectData += action;
			token.Add( () => UnsubscribeFromCollectData( action ) );
		}

		public void SubscribeToMessagesReceived( Action<IMessage[]> action, IDisposer token )
		{
			if ( messagesReceived.AlreadyHasSubscriber( action, "Trying to subscribe to Network.MessagesReceived twice." ) ) return;

			messagesReceived += action;
			token.Add( () => UnsubscribeFromMessagesReceived( action ) );
		}

		public void SubscribeToNetworkDisposing( Action<Interfaces.INetwork> action, IDisposer token )
		{
			if ( networkDisposing.AlreadyHasSubscriber( action, "Trying to subscribe to Network.NetworkDisposing twice." ) ) return;

			networkDisposing += action;
			token.Add( () => UnsubscribeFromNetworkDisposing( action ) );
		}

		public void SubscribeToNetworkFailed( Action<Interfaces.INetwork> action, IDisposer token )
		{
			if ( networkFailed.AlreadyHasSubscriber( action, "Trying to subscribe to Network.NetworkFailed twice." ) ) return;

			networkFailed += action;
			token.Add( () => UnsubscribeFromNetworkFailed( action ) );
		}

		public void UnsubscribeFrom<T>( Action<T> subscriber ) where T : IMessage
		{
			if ( subscribers == null ) return;

			var type = typeof (T);
			if ( !subscribers.ContainsKey( type ) ) return;

			var subscriberList = subscribers[type];
			subscriberList.Remove( subscriber );

			// An emptied list is removed, so BroadcastMessage ignores that type again.
			if ( subscriberList.Count == 0 ) subscribers.Remove( type );
		}

		public void UnsubscribeFromCollectData( Action<Interfaces.INetwork> action )
		{
			collectData -= action;
		}

		public void UnsubscribeFromMessagesReceived( Action<IMessage[]> action )
		{
			messagesReceived -= action;
		}

		public void UnsubscribeFromNetworkDisposing( Action<Interfaces.INetwork> action )
		{
			networkDisposing -= action;
		}

		public void UnsubscribeFromNetworkFailed( Action<Interfaces.INetwork> action )
		{
			networkFailed -= action;
		}

		private void BroadcastMessage( IMessage m )
		{
			if ( m == null ) return;

			if ( subscribers == null )
			{
				LogCommand( "Ignoring ", m );
				return;
			}

            Type id = m.GetType();

			if ( !subscribers.ContainsKey( id ) )
			{
				LogCommand( "Ignoring ", m );
				return;
			}

			ArrayList subScriberList = subscribers[id];

			// Walking from the end means a subscriber that removes itself from this list during
			// its broadcast does not make the loop skip an entry.
			for ( int i = subScriberList.Count - 1; i >= 0; i-- )
			{
				var subscriber = subScriberList[i];
				broadcaster.Broadcast( m, subscriber );
			}
		}

		private void CallDispatchSubscribers()
		{
			if ( dispatchSubscribers.Count == 0 ) return;

			// The list is swapped before the callbacks run, so a callback that calls Send with
			// onDispatch adds to the new list and waits for the next Flush.
			var tmp = dispatchSubscribers;
			dispatchSubscribers = new List<Action>( tmp.Count );
			tmp.ForEach( a => a() );
			tmp.Clear();
		}

		private void LogCommand( string verb, IMessage m )
		{
		}

		private void OnAdapterDisconnected()
		{
			// The monitor hears of the adapter's disconnection 0.1 seconds later through Wait, not
			// inside the adapter event.
			Wait.For( 0.1f ).Then( () => { connectionMonitor.AdapterDisconnected(); } );
		}

		private void OnCriticalCommandFailed( ICommand command )
		{
			// Stop listening for received, timeout or NACK messages
			UnregisterCriticalCommand( command );

			// Disconnect from remote client
			OnCriticalCommandFailed();
		}

		private void OnDispatch()
		{
			TempRttLogger.Sending = 0;

			// Unless forced, the flow controller decides from NetworkStrength whether this call
			// sends anything.
			if ( !forceDispatch && !flowController.ShouldUpdate( NetworkStrength ) ) return;
			forceDispatch = false;

			// Subscribers queue their data first, so the heartbeat below is added only when they
			// queued nothing.
			collectData( this );

			// With an empty queue a HeartbeatMessage goes out, so every dispatch that passes the
			// gate sends at least one message.
			if ( dispatcher.PendingDispatch == 0 ) Send( new HeartbeatMessage() );

			TempRttLogger.Sending = dispatcher.PendingDispatch;

			Flush();
		}

		private void OnCriticalCommandFailed()
		{
			// Unlike Dispose, this only unhooks polling and dispatching and purges the queue; the
			// interface and subscriptions stay until Dispose.
			Context.Networking.Poll -= OnPoll;
			Context.Networking.Dispatch -= OnDispatch;

			dispatcher.Purge();
			connectionMonitor.CriticalCommandFailed();
			networkFailed( this );
		}

		private void OnPoll()
		{
			// Marshall runs on this thread first; then the dispatcher is polled and
			// NetworkStrength is refreshed for the next OnDispatch.
			adapter.Marshall();
			dispatcher.Poll();
			NetworkStrength = adapter.CalculateNetworkStrength();
		}

		private void OnProcessResumed( ProcessResumedEvent e )
		{
			networkInterface.Enable();
		}

		private void OnProcessSuspending( ProcessSuspendingEvent e )
		{
			networkInterface.Disable();
		}

		private void OnReceivedPacket( StdPacket packet )
		{
			// Each message goes to the subscribers for its type first; the whole batch then goes
			// once to messagesReceived, which is skipped when a packet holds no messages.
			var messages = serialiser.Deserialise( packet.Payload );
			for ( var i = 0; i < messages.Length; i++ )
				BroadcastMessage( messages[i] );

			if ( messages.Length > 0 ) messagesReceived( messages );
		}

		private void RegisterCriticalCommand( ICommand command )
		{
			// Failures go to OnCriticalCommandFailed, which unregisters, while success and
			// cancellation unregister directly, so the first outcome removes all four handlers.
			command.Nacked += OnCriticalCommandFailed;
			command.TimedOut += OnCriticalCommandFailed;
			command.Acked += UnregisterCriticalCommand;
			command.Cancelled += UnregisterCriticalCommand;
		}

		private void UnregisterCriticalCommand( ICommand command )
		{
			command.Acked -= UnregisterCriticalCommand;
			command.Cancelled -= UnregisterCriticalCommand;
			command.Nacked -= OnCriticalCommandFailed;
			command.TimedOut -= OnCriticalCommandFailed;
		}
	}
}
