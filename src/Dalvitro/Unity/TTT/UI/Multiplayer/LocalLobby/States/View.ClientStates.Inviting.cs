/*
 * Lobby state that sends this player's pairing invitation to a chosen peer and shows a waiting
 * view with a cancel option. An acknowledged delivery moves to Waiting with the same network.
 * Cancelling, or the timer firing, disconnects the network; cancelling returns to discovery at
 * once, while the timer shows a timed-out screen first.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.LocalLobby;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby.States
{
    public class Inviting : LobbyState
    {
        private readonly DiscoveredPeer peer;
        private INetwork network;
        private Timer timer;

        public Inviting(LocalLobbyContext c, DiscoveredPeer peer) : base(c)
        {
            this.peer = peer;
        }

        public override void Enter()
        {
            timer = new Timer(2f, OnTimeOut);
            timer.Start();
            network = c.CreateNetwork(peer.Endpoint);
            // The send's own time-out of 3 has no callback, so the separate timer started above is
            // what reports a time-out to the player.
            network.Execute(new InvitationToPairCommand(c.Player1.Name))
                .OnAcknowledged(OnInvitationDelivered)
                .TimeOutAfter(3f, null)
                .Run();
            c.View.WaitingForP2ToAccept(peer.Name, OnCancel);
        }

        public override void Leave()
        {
            // Leaving disposes the timer so it cannot fire OnTimeOut after another state has taken
            // over.
            timer.DisposeIfNotNull();
        }

        private void OnCancel()
        {
            network.Disconnect();
            OnContinue();
        }

        private void OnContinue()
        {
            TransitionTo(new ReturningToDiscovery(c));
        }

        private void OnInvitationDelivered()
        {
            TransitionTo(new Waiting(c, network, peer.Name));
        }

        private void OnTimeOut()
        {
            network.Disconnect();
            c.View.TimedOutWaitingForP2ToAccept(peer.Name, OnContinue);
        }
    }
}
