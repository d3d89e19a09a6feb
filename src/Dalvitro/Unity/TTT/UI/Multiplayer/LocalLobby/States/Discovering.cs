/*
 * Lobby state while this device searches for peers; entering shows the discovery view and starts
 * discovery. Choosing a peer id moves to Inviting, Back moves to AbortingDiscovery, and an error
 * moves to ErrorDuringDiscovery. An incoming message that parses as exactly one invitation moves
 * to DecidingWhetherToConnect.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby.States
{
    public class Discovering : LobbyState
    {
        public Discovering(LocalLobbyContext c) : base(c)
        {
        }

        public override void BackRequested()
        {
            TransitionTo(new AbortingDiscovery(c));
        }

        public override void ConnectTo(string id)
        {
            var peer = c.GetPeerFromId(id);
            // An id with no matching peer is ignored, and discovery carries on.
            if (peer == null)
            {
                return;
            }
            TransitionTo(new Inviting(c, peer));
        }

        public override void Enter()
        {
            c.View.Discovering();
            c.StartDiscovery();
        }

        public override void Error(string e)
        {
            TransitionTo(new ErrorDuringDiscovery(c));
        }

        public override void MessageReceived(Lanrimex.Core.Networking.ConnectionMessage msg)
        {
            // Messages that fail to parse are logged and dropped, leaving this state unchanged, so
            // unrelated traffic does not end discovery.
            try
            {
                var invitation = DeserialiseMessage(msg);
                TransitionTo(new DecidingWhetherToConnect(c, msg.RemoteEndPoint, invitation));
            }
            catch (System.Exception e)
            {
                M.Log("{0}", e);
            }
        }

        private InvitationToPairCommand DeserialiseMessage(Lanrimex.Core.Networking.ConnectionMessage msg)
        {
            var messageSerialiser = new MessageSerialiser();
            var bytes = msg.Data.TrimLeft(17);
            var messages = messageSerialiser.Deserialise(bytes);
            // Any count other than one command is rejected, for example a batch of two, and so is
            // a single command of another type. Both cases throw, and MessageReceived catches the
            // exception.
            if (messages.Length != 1)
            {
                throw new System.InvalidOperationException("Unexpected number of commands: {0}".Fill(messages.Length));
            }
            var invitation = messages[0] as InvitationToPairCommand;
            if (invitation == null)
            {
                throw new System.InvalidOperationException("Command was of the wrong type.");
            }
            return invitation;
        }
    }
}
