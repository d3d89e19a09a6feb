/*
 * Lobby state entered when another device's pairing invitation arrives. It opens a network to the
 * sender, acknowledges the invitation by its Id, and asks the player whether to connect. Accepting
 * moves to AcceptingInvitation with the open network, and declining returns to discovery after
 * sending a refusal.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby.States
{
    public class DecidingWhetherToConnect : LobbyState
    {
        private readonly System.Net.IPEndPoint remoteEndPoint;
        private readonly InvitationToPairCommand invitation;
        private INetwork network;

        public DecidingWhetherToConnect(
            LocalLobbyContext c,
            System.Net.IPEndPoint remoteEndPoint,
            InvitationToPairCommand invitation
        ) : base(c)
        {
            this.remoteEndPoint = remoteEndPoint;
            this.invitation = invitation;
        }

        public override void Enter()
        {
            network = c.CreateNetwork(remoteEndPoint);
            network.Send(new AcknowledgingCommand(invitation.Id, 2000));
            c.View.PromptToConnect(invitation.Name, OnAccept, OnDecline);
        }

        private void OnAccept()
        {
            c.View.ConnectingP2();
            TransitionTo(new AcceptingInvitation(c, network, invitation.Name));
        }

        private void OnDecline()
        {
            // The state changes first. The refusal is then sent and flushed, and the connection is
            // closed only after that.
            TransitionTo(new ReturningToDiscovery(c));
            var cmd = new InvitationToPairResponseCommand(false);
            cmd.SetId(uint.MaxValue);
            network.Send(cmd);
            network.Flush();
            network.Disconnect();
        }
    }
}
