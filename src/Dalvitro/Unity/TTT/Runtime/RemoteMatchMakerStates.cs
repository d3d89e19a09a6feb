/*
 * Each class is one step of the nearby join flow. States switch with GoTo and call
 * RemoteMatchMaker for networking and lobby popups. StartState checks the network and moves to
 * SearchingState. Picking an opponent leads through RequestingJoinState and
 * AwaitingJoinResponseState to HandshakeState or JoinDeclinedState, while an incoming request
 * leads through IncomingJoinRequestState and AcceptingJoinState to HandshakeState. Timeouts,
 * declines and cancels show a popup and then go to RestartSearchState, and states that own a
 * CountdownTimer dispose it in Exit.
 */
using System;
using System.Net;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class AcceptingJoinState : RemoteMatchMakerState {
		readonly IConnection _connection;
		readonly string _opponentName;
		readonly CountdownTimer _timeout;

		public AcceptingJoinState(RemoteMatchMaker matchMaker, IConnection connection, string opponentName) : base(matchMaker) {
			_connection = connection;
			_opponentName = opponentName;
			// A 3-second countdown and the 2-second send timeout set up in Enter both lead to
			// OnTimeout.
			_timeout = new CountdownTimer(3f, OnTimeout);
		}

		public override void Enter() {
			_timeout.Start();
			// Sends acceptance to the requester. Once it is sent, the handshake proceeds with
			// MatchMaker.OnHosting, so this device acts as host.
			_connection.Send(new JoinResponseCommand(true)).OnSent(OnAccepted).OnTimeout(2f, OnTimeout).Run();
		}

		public override void Exit() {
			Disposables.Dispose(_timeout);
		}

		void Restart() {
			GoTo(new RestartSearchState(MatchMaker));
		}

		void OnAccepted() {
			GoTo(new HandshakeState(MatchMaker, _connection, _opponentName, MatchMaker.OnHosting));
		}

		/// <summary>
		/// Drops the timer and the connection, then shows the failure popup. The search restarts
		/// only when the user dismisses it.
		/// </summary>
		void OnTimeout() {
			Disposables.Dispose(_timeout);
			_connection.Dispose();
			MatchMaker.Lobby.ShowConnectionFailed(_opponentName, Restart);
		}
	}

	public sealed class LeavingState : RemoteMatchMakerState {
		public LeavingState(RemoteMatchMaker matchMaker) : base(matchMaker) {
		}

		public override void OnDiscovered(DiscoveryResponse response) {
		}

		public override void OnOpponentsChanged(RemoteOpponent[] opponents) {
		}

		/// <summary>
		/// Leave stops discovery, the listener and the server, then animates the lobby out.
		/// Discovery results and opponent-list changes are ignored meanwhile.
		/// </summary>
		public override void Enter() {
			MatchMaker.Leave();
		}
	}

	public sealed class NetworkErrorState : RemoteMatchMakerState {
		public NetworkErrorState(RemoteMatchMaker matchMaker) : base(matchMaker) {
		}

		public override void OnDiscovered(DiscoveryResponse response) {
		}

		public override void OnOpponentsChanged(RemoteOpponent[] opponents) {
		}

		public override void Enter() {
			// Shows the error popup after a 0.1-second delay. Dismissing it leaves the lobby.
			Delay.Seconds(0.1f).Then(ShowError);
		}

		void ShowError() {
			MatchMaker.Lobby.ShowNetworkError(MatchMaker.Leave);
		}
	}

	public sealed class JoinDeclinedState : RemoteMatchMakerState {
		readonly string _opponentName;

		public JoinDeclinedState(RemoteMatchMaker matchMaker, string opponentName) : base(matchMaker) {
			_opponentName = opponentName;
		}

		public override void Enter() {
			MatchMaker.Lobby.ShowJoinDeclined(_opponentName, Restart);
		}

		void Restart() {
			GoTo(new RestartSearchState(MatchMaker));
		}
	}

	public sealed class RequestingJoinState : RemoteMatchMakerState {
		readonly RemoteOpponent _opponent;
		IConnection _connection;
		CountdownTimer _timeout;

		public RequestingJoinState(RemoteMatchMaker matchMaker, RemoteOpponent opponent) : base(matchMaker) {
			_opponent = opponent;
		}

		/// <summary>
		/// Connect must run before sending, and it stops the join server. The waiting popup lets
		/// the user cancel, which closes the connection and restarts the search.
		/// </summary>
		public override void Enter() {
			_timeout = new CountdownTimer(2f, OnTimeout);
			_timeout.Start();
			_connection = MatchMaker.Connect(_opponent.EndPoint);
			// The send's own timeout has no handler, so only the 2-second countdown reports an
			// unanswered request.
			_connection.Send(new JoinRequestCommand(MatchMaker.Player.Name)).OnSent(OnSent).OnTimeout(3f, null).Run();
			MatchMaker.Lobby.ShowWaitingForResponse(_opponent.Name, OnCancel);
		}

		public override void Exit() {
			Disposables.Dispose(_timeout);
		}

		void OnCancel() {
			_connection.Close();
			Restart();
		}

		void Restart() {
			GoTo(new RestartSearchState(MatchMaker));
		}

		void OnSent() {
			GoTo(new AwaitingJoinResponseState(MatchMaker, _connection, _opponent.Name));
		}

		void OnTimeout() {
			_connection.Close();
			MatchMaker.Lobby.ShowNoResponse(_opponent.Name, Restart);
		}
	}

	public sealed class IncomingJoinRequestState : RemoteMatchMakerState {
		readonly JoinRequestCommand _request;
		readonly IPEndPoint _remoteEndPoint;
		IConnection _connection;

		public IncomingJoinRequestState(RemoteMatchMaker matchMaker, IPEndPoint remoteEndPoint, JoinRequestCommand request) : base(matchMaker) {
			_remoteEndPoint = remoteEndPoint;
			_request = request;
		}

		/// <summary>
		/// Connects back to the requester's endpoint and acknowledges its request id before asking
		/// the user to accept or decline.
		/// </summary>
		public override void Enter() {
			_connection = MatchMaker.Connect(_remoteEndPoint);
			_connection.Post(new AckCommand(_request.Id, 2000));
			MatchMaker.Lobby.ShowJoinRequest(_request.PlayerName, OnAccept, OnDecline);
		}

		void OnAccept() {
			MatchMaker.Lobby.ShowJoining();
			GoTo(new AcceptingJoinState(MatchMaker, _connection, _request.PlayerName));
		}

		/// <summary>
		/// The state switches to restarting first. The refusal is then posted with id uint.MaxValue
		/// and flushed before the connection is closed.
		/// </summary>
		void OnDecline() {
			GoTo(new RestartSearchState(MatchMaker));
			JoinResponseCommand response = new JoinResponseCommand(false);
			response.SetId(uint.MaxValue);
			_connection.Post(response);
			_connection.Flush();
			_connection.Close();
		}
	}

	public sealed class SearchingState : RemoteMatchMakerState {
		public SearchingState(RemoteMatchMaker matchMaker) : base(matchMaker) {
		}

		public override void OnBack() {
			GoTo(new LeavingState(MatchMaker));
		}

		public override void OnOpponentSelected(string id) {
			RemoteOpponent opponent = MatchMaker.FindOpponent(id);
			if (opponent == null) {
				return;
			}
			GoTo(new RequestingJoinState(MatchMaker, opponent));
		}

		public override void Enter() {
			MatchMaker.Lobby.ShowSearching();
			MatchMaker.StartDiscovery();
		}

		public override void OnError(string error) {
			GoTo(new NetworkErrorState(MatchMaker));
		}

		/// <summary>
		/// A malformed request is logged, and the matchmaker stays in SearchingState.
		/// </summary>
		public override void OnRequestReceived(ReceivedMessage message) {
			try {
				JoinRequestCommand request = ParseRequest(message);
				GoTo(new IncomingJoinRequestState(MatchMaker, message.RemoteEndPoint, request));
			} catch (Exception exception) {
				Log.Exception(exception);
			}
		}

		JoinRequestCommand ParseRequest(ReceivedMessage message) {
			ICommandParser parser = new CommandParser();
			// Only the bytes after the first 17 are parsed. The result must be exactly one
			// JoinRequestCommand, or else an exception is thrown, which OnRequestReceived logs.
			byte[] payload = Arrays.Skip<byte>(message.Data, 17);
			ICommand[] commands = parser.Parse(payload);
			if (commands.Length != 1) {
				throw new InvalidOperationException(StringUtility.Format("Unexpected number of commands: {0}", new object[] { commands.Length }));
			}
			JoinRequestCommand request = commands[0] as JoinRequestCommand;
			if (request == null) {
				throw new InvalidOperationException("Command was of the wrong type.");
			}
			return request;
		}
	}

	public sealed class StartState : RemoteMatchMakerState {
		public StartState(RemoteMatchMaker matchMaker) : base(matchMaker) {
		}

		public override void OnDiscovered(DiscoveryResponse response) {
		}

		public override void OnOpponentsChanged(RemoteOpponent[] opponents) {
		}

		public override void OnError(string error) {
			GoTo(new NetworkErrorState(MatchMaker));
		}

		/// <summary>
		/// Requires local-area reachability as Unity reports it (Wi-Fi or cable). Without it, a
		/// popup explains this and leaves the lobby when dismissed.
		/// </summary>
		public override void Begin() {
			if (Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork) {
				MatchMaker.Lobby.ShowWifiRequired(Leave);
				return;
			}
			GoTo(new SearchingState(MatchMaker));
		}

		void Leave() {
			MatchMaker.Leave();
		}
	}

	public sealed class AwaitingJoinResponseState : RemoteMatchMakerState {
		readonly IConnection _connection;
		readonly string _opponentName;
		CountdownTimer _timeout;

		public AwaitingJoinResponseState(RemoteMatchMaker matchMaker, IConnection connection, string opponentName) : base(matchMaker) {
			_connection = connection;
			_opponentName = opponentName;
		}

		/// <summary>
		/// A lost connection while waiting is reported the same way as no answer: a popup, then a
		/// restart.
		/// </summary>
		public override void OnConnectionLost() {
			this.ShowNoResponse();
		}

		public override void Enter() {
			// A 13-second countdown and a 12-second receive timeout both lead to OnTimeout.
			_timeout = new CountdownTimer(13f, OnTimeout);
			_timeout.Start();
			_connection.Receive<JoinResponseCommand>(OnResponse).OnTimeout(12f, OnTimeout).Listen();
		}

		public override void Exit() {
			Disposables.Dispose(_timeout);
		}

		void Restart() {
			GoTo(new RestartSearchState(MatchMaker));
		}

		/// <summary>
		/// An accepted response starts the handshake with MatchMaker.OnJoined, so this device
		/// joins. A declined one closes the connection and shows the declined popup.
		/// </summary>
		void OnResponse(JoinResponseCommand response) {
			if (response.Accepted) {
				MatchMaker.SetState(new HandshakeState(MatchMaker, _connection, _opponentName, MatchMaker.OnJoined));
				return;
			}
			_connection.Close();
			MatchMaker.SetState(new JoinDeclinedState(MatchMaker, _opponentName));
		}

		void OnTimeout() {
			Disposables.Dispose(_timeout);
			_connection.Close();
			this.ShowNoResponse();
		}

		void ShowNoResponse() {
			MatchMaker.Lobby.ShowNoResponse(_opponentName, Restart);
		}
	}
}
