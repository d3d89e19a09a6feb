/*
 * Runs a handshake over an established network using the local player's data, then hands the
 * network, opponent and remote version to onPaired. The handshaker reports success, timeout or
 * incompatibility, and a 2.5-second timer is a second route to the timeout dialog. Timeout and
 * incompatibility both end in ReturnToDiscovery once the user closes the dialog.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.LocalLobby;
using Dalvitro.Unity.TTT.Multiplayer.Networking;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages.Dtos;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby.States
{
    public class Paired : LobbyState
    {
        private readonly SimpleHandshaker handshaker;
        private readonly INetwork network;
        private readonly Action<INetwork, Opponent, Version> onPaired;
        private readonly string p2Name;
        private Dalvitro.Unity.Timer timer;

        public Paired(LocalLobbyContext c, INetwork network, string p2Name, Action<INetwork, Opponent, Version> onPaired) : base(c)
        {
            this.network = network;
            this.p2Name = p2Name;
            this.onPaired = onPaired;

            var player = Dalvitro.Unity.TTT.Multiplayer.Mappers.ToDto(c.Player1);
            handshaker = new SimpleHandshaker(player, OnBothSidesReady, OnTimedOut, OnIncompatible);
        }

        public override void Discovered(BroadcastData data) {}

        public override void DiscoveredPeersChanged(DiscoveredPeer[] peers) {}

        public override void Enter()
        {
            handshaker.Start(network, 2);

            timer = new Dalvitro.Unity.Timer(2.5f, OnTimedOut);
            timer.Start();
        }

        public override void Leave()
        {
            handshaker.Dispose();
            timer.DisposeIfNotNull();
        }

        private void OnBothSidesReady(PlayerDto p2Dto, Version version)
        {
            // Stopping the timer first keeps a late timeout from showing a dialog after success.
            timer.DisposeIfNotNull();
            var p2 = Dalvitro.Unity.TTT.Multiplayer.Mappers.ToOpponent(p2Dto);

            // AcceptingInvitation passes c.OnPairedAsGuest here, so on that path this becomes a
            // guest session.
            onPaired(network, p2, version);
        }

        private void OnIncompatible(string p2Name, Version p2Version)
        {
            timer.DisposeIfNotNull();
            c.OnIncompatible(p2Name, p2Version, ReturnToDiscovery);
        }

        private void OnTimedOut()
        {
            timer.DisposeIfNotNull();
            c.View.TimedOutHandshaking(p2Name, ReturnToDiscovery);
        }

        private void ReturnToDiscovery()
        {
            // The network is disconnected before leaving, since no session takes it over on this
            // path.
            network.Disconnect();
            TransitionTo(new ReturningToDiscovery(c));
        }
    }
}
