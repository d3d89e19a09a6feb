/*
 * Coordinates nearby matchmaking. It advertises this device, listens for other advertisers and
 * runs a join-request server, and it forwards every network event and error to the current
 * RemoteMatchMakerState, which decides what to do. The states call back in to start discovery,
 * connect, show lobby popups, and report results through the handlers given to the constructor.
 * StartState is entered before the network objects are created, so its Enter runs while they are
 * still null. Dispose unsubscribes and exits the current state before tearing the network objects
 * down.
 */
using System;
using System.Net;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class RemoteMatchMaker : IDisposable {
		readonly IDiscoveryAdvertiser _advertiser;
		readonly DiscoveredOpponents _opponents;
		readonly Subscriptions _subscriptions;
		readonly IDiscoveryListener _listener;
		readonly StoreLauncher _store;
		readonly IConnectionFactory _connectionFactory;
		readonly Action _close;
		readonly Action<RemoteOpponent[]> _opponentsHandler;
		readonly Action<JoinRequestEvent> _joinRequestHandler;
		readonly Action<JoinResultEvent> _joinResultHandler;
		readonly RemoteBeginGameScreenScreenView _view;
		readonly IJoinRequestServer _server;

		public PlayerModel Player { get; private set; }
		public RemoteMatchMakerState State { get; private set; }
		public IRemoteBeginGameScreenView Lobby => _view.InputRoute;

		public RemoteMatchMaker(RemoteBeginGameScreenScreenView view, PlayerModel player, Action<RemoteOpponent[]> opponentsHandler,
			Action<JoinResultEvent> joinResultHandler, Action<JoinRequestEvent> joinRequestHandler, Action close, StoreLauncher store) {
			_subscriptions = new Subscriptions();
			Player = player;
			_view = view;
			_opponentsHandler = opponentsHandler;
			_joinRequestHandler = joinRequestHandler;
			_joinResultHandler = joinResultHandler;
			_close = close;
			_store = store;
			SetState(new StartState(this));
			// A GUID in lowercase with hyphens removed, giving 32 hex characters. The advertiser
			// and the listener are both given this same id.
			string sessionId = Guid.NewGuid().ToString().ToLower().Replace("-", "");
			_connectionFactory = new ConnectionFactory();
			_server = new JoinRequestServer();
			// Advertises the join server's port so peers know where to send join requests. This is
			// why _server must be created before this line.
			_advertiser = new DiscoveryAdvertiser(sessionId, "TableTennisTouch", _server.LocalEndPoint.Port, player.Name, 100, OnAdvertiserError);
			_listener = new DiscoveryListener(sessionId, "TableTennisTouch", OnListenerError);
			_opponents = new DiscoveredOpponents(0.5f, OnOpponentsChanged);
			EventBus.Instance.Subscribe<ConnectionLostEvent>(OnConnectionLost, _subscriptions);
			_listener.Discovered += OnDiscovered;
			_server.RequestReceived += OnRequestReceived;
		}

		/// <summary>
		/// Stops all three network services first. The lobby then animates out and runs _close when
		/// its animation ends.
		/// </summary>
		public void Leave() {
			_advertiser.Stop();
			_listener.Stop();
			_server.Stop();
			Lobby.AnimateOut(_close);
		}

		/// <summary>
		/// Stops the join server before connecting. The new connection uses the server's local
		/// endpoint as its own.
		/// </summary>
		public IConnection Connect(IPEndPoint remoteEndPoint) {
			_server.Stop();
			return _connectionFactory.Connect(_server.LocalEndPoint, remoteEndPoint);
		}

		public void AddOpponent(DiscoveryResponse response) {
			RemoteOpponent opponent = new RemoteOpponent(response.Id, response.Name, response.EndPoint, OpponentDefaults.Lifetime);
			_opponents.Add(opponent);
		}

		public void Dispose() {
			_subscriptions.Dispose();
			State.Exit();
			_listener.Discovered -= OnDiscovered;
			_server.RequestReceived -= OnRequestReceived;
			_opponents.Dispose();
			_advertiser.Dispose();
			_listener.Dispose();
			_server.Dispose();
		}

		/// <summary>
		/// SearchingState ignores a selection when this returns null.
		/// </summary>
		public RemoteOpponent FindOpponent(string id) {
			return _opponents[id];
		}

		/// <summary>
		/// An opponent version newer than this app offers an update that opens the store; an equal
		/// or older one says the opponent must update. For example, an opponent on 1.3 against a
		/// current 1.2 gets the update prompt.
		/// </summary>
		public void ShowVersionMismatch(string opponentName, Version version, Action callback) {
			if (version > AppVersion.Current) {
				Lobby.ShowUpdateRequired(opponentName, OpenStore, callback);
				return;
			}
			Lobby.ShowOpponentUpdateRequired(opponentName, callback);
		}

		public void OnHosting(IConnection connection, RemotePlayerInfo opponent, Version version) {
			JoinRequestEvent joinRequest = JoinRequestEvents.Create(connection, opponent, MatchType.Nearby, version);
			_joinRequestHandler(joinRequest);
		}

		public void OnJoined(IConnection connection, RemotePlayerInfo opponent, Version version) {
			JoinResultEvent joinResult = JoinResultEvents.Create(connection, opponent, MatchType.Nearby, version);
			_joinResultHandler(joinResult);
		}

		public void PublishOpponents(RemoteOpponent[] opponents) {
			_opponentsHandler(opponents);
		}

		public void StartDiscovery() {
			_advertiser.Start();
			_listener.Start();
			_server.Start();
		}

		/// <summary>
		/// Exits the old state before entering the new one. On the first call State is null, so
		/// there is nothing to exit.
		/// </summary>
		public void SetState(RemoteMatchMakerState state) {
			if (State != null) {
				State.Exit();
			}
			State = state;
			State.Enter();
		}

		/// <summary>
		/// This handler and the ones below only forward to State, so how an event is handled
		/// depends entirely on the current state.
		/// </summary>
		void OnConnectionLost(ConnectionLostEvent connectionLost) {
			State.OnConnectionLost();
		}

		void OnOpponentsChanged(RemoteOpponent[] opponents) {
			State.OnOpponentsChanged(opponents);
		}

		void OnDiscovered(DiscoveryResponse response) {
			State.OnDiscovered(response);
		}

		void OnRequestReceived(ReceivedMessage message) {
			State.OnRequestReceived(message);
		}

		void OpenStore() {
			_store.OpenStorePage();
		}

		void OnAdvertiserError(string error) {
			State.OnError(error);
		}

		void OnListenerError(string error) {
			State.OnError(error);
		}
	}
}
