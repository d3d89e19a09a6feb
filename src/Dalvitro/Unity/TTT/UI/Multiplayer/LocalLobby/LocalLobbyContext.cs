/*
 * Runs a local-network lobby that advertises the local player over UDP, listens for other players'
 * broadcasts, keeps a directory of seen peers and hands a paired network to the caller as a host
 * or guest session. Lobby behaviour lives in LobbyState objects. The context owns the networking
 * parts and forwards each listener, transceiver, directory and ConnectionFailedEvent notification
 * to the current state. States drive the flow by calling the public methods here and by switching
 * state through TransitionTo.
 */
using System;
using System.Net;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.LocalLobby;
using Dalvitro.Unity.TTT.Multiplayer.Networking;
using Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby.States;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby
{
    public class LocalLobbyContext : IDisposable
    {
        private const string serviceName = "TableTennisTouch";
        private readonly IUdpDiscoveryBroadcaster broadcaster;
        private readonly Dalvitro.Unity.TTT.Multiplayer.LocalLobby.DiscoveryDirectory directory;
        private readonly ActionsToken disposeToken;
        private readonly IUdpDiscoveryListener listener;
        private readonly IMarketAdapter marketAdapter;
        private readonly INetworkFactory networkFactory;
        private readonly Action onDiscoveryAborted;
        private readonly Action<DiscoveredPeer[]> onDirectoryChanged;
        private readonly Action<IGuestSession> onPairedAsGuest;
        private readonly Action<IHostSession> onPairedAsHost;
        private readonly LocalLobbyPresenter presenter;
        private readonly IUdpDiscoveryTransceiver transceiver;

        public LocalLobbyContext(LocalLobbyPresenter presenter,
            IPlayer player1,
            Action<DiscoveredPeer[]> onDirectoryChanged,
            Action<IHostSession> onPairedAsHost,
            Action<IGuestSession> onPairedAsGuest,
            Action onDiscoveryAborted,
            IMarketAdapter marketAdapter)
        {
            disposeToken = new ActionsToken();
            Player1 = player1;
            this.presenter = presenter;
            this.onDirectoryChanged = onDirectoryChanged;
            this.onPairedAsGuest = onPairedAsGuest;
            this.onPairedAsHost = onPairedAsHost;
            this.onDiscoveryAborted = onDiscoveryAborted;
            this.marketAdapter = marketAdapter;

            // The first state is set before any component or event handler exists, so the error
            // lambdas and forwarded events below find State already assigned.
            TransitionTo(new Initialising(this));

            var uniqueId = Guid.NewGuid().ToString().ToLower().Replace("-", "");

            networkFactory = new NetworkFactory();
            transceiver = new ThreadMarshalledUdpDiscoveryTransceiver();

            // The transceiver is created first because its local port is part of what the
            // broadcaster advertises, alongside the player's name.
            broadcaster = new UdpDiscoveryBroadcaster(uniqueId,
                serviceName,
                transceiver.LocalEndPoint.Port,
                player1.Name,
                100,
                e => State.Error(e));

            listener = new ThreadMarshalledUdpDiscoveryListener(uniqueId, serviceName, e => State.Error(e));

            directory = new Dalvitro.Unity.TTT.Multiplayer.LocalLobby.DiscoveryDirectory(0.5f, OnDirectoryChanged);

            Context.Eventing.SubscribeToEvent<ConnectionFailedEvent>(OnConnectionFailed, disposeToken);

            listener.Discovered += OnDiscovered;
            transceiver.Received += OnMessageReceived;
        }

        public IPlayer Player1 { get; private set; }
        public LobbyState State { get; private set; }
        public ILocalLobbyPresentable View { get { return presenter.View; } }

        public void AbortDiscovery()
        {
            // Stopping all three halts advertising, listening and message receipt; the view
            // invokes onDiscoveryAborted as its exit animation starts rather than when it ends.
            broadcaster.Stop();
            listener.Stop();
            transceiver.Stop();

            View.AnimateOutWhenDiscovering(onDiscoveryAborted);
        }

        public INetwork CreateNetwork(IPEndPoint remoteEndPoint)
        {
            // Stopping first frees the transceiver's local endpoint, which then becomes the new
            // network's local end, so the network uses the same port that the broadcast
            // advertised.
            transceiver.Stop(); // release for next abstraction
            return networkFactory.Create(transceiver.LocalEndPoint, remoteEndPoint);
        }

        public void Discovered(BroadcastData data)
        {
            // Each sighting is stamped with the current UTC time before it goes into the
            // directory, which reports changes back through OnDirectoryChanged.
            var peer = new DiscoveredPeer(data.RemoteId, data.RemoteEndPoint, data.CustomData, Lanrimex.Core.UtcClock.Now);
            directory.Add(peer);
        }

        public void Dispose()
        {
            // disposeToken was handed to the ConnectionFailedEvent subscription; State.Leave then
            // lets the current state release its own timers before handlers are detached and the
            // components disposed.
            disposeToken.Dispose();

            State.Leave();

            listener.Discovered -= OnDiscovered;
            transceiver.Received -= OnMessageReceived;

            directory.Dispose();
            broadcaster.Dispose();
            listener.Dispose();
            transceiver.Dispose();
        }

        public DiscoveredPeer GetPeerFromId(string id)
        {
            return directory[id];
        }

        public void OnIncompatible(string p2Name, Version p2Version, Action oc)
        {
            // Equal versions fall to the else branch. For example, a peer on 2.1 against a local
            // 2.0 means the local player must upgrade and is offered the store.
            if (p2Version > Config.Version)
            {
                View.P1NeedsToUpgrade(p2Name, OnUpgradeRequested, oc);
            }
            else
            {
                View.P2NeedsToUpgrade(p2Name, oc);
            }
        }

        public void OnPairedAsGuest(INetwork network, Opponent p2, Version remoteVersion)
        {
            var session = GuestSession.Create(network, p2, ConnectionTypes.Local, remoteVersion);
            onPairedAsGuest(session);
        }

        public void OnPairedAsHost(INetwork network, Opponent p2, Version remoteVersion)
        {
            var session = HostSession.Create(network, p2, ConnectionTypes.Local, remoteVersion);
            onPairedAsHost(session);
        }

        public void UpdateMatchMakingCard(DiscoveredPeer[] peers)
        {
            onDirectoryChanged.Invoke(peers);
        }

        public void StartDiscovery()
        {
            broadcaster.Start();
            listener.Start();
            transceiver.Start();
        }

        public void TransitionTo(LobbyState newState)
        {
            // State is null only on the constructor's call; the old state leaves before the new
            // one enters, so its timers stop first.
            if (State != null)
            {
                State.Leave();
            }

            State = newState;
            State.Enter();
        }

        private void OnConnectionFailed(ConnectionFailedEvent e)
        {
            State.ConnectionFailed();
        }

        private void OnDirectoryChanged(DiscoveredPeer[] peers)
        {
            State.DiscoveredPeersChanged(peers);
        }

        private void OnDiscovered(BroadcastData data)
        {
            State.Discovered(data);
        }

        private void OnMessageReceived(ConnectionMessage msg)
        {
            State.MessageReceived(msg);
        }

        private void OnUpgradeRequested()
        {
            marketAdapter.OpenStore();
        }
    }
}
