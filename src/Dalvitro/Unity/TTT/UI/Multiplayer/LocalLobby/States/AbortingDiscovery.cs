/*
 * Entering this state stops discovery and animates the lobby out through the context; broadcasts
 * and directory changes that still arrive are ignored.
 */
using Dalvitro.Unity.TTT.Multiplayer.LocalLobby;
using Dalvitro.Unity.TTT.Multiplayer.Networking;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby.States
{
    public class AbortingDiscovery : LobbyState
    {
        public AbortingDiscovery(LocalLobbyContext c) : base(c)
        {
        }

        public override void Discovered(BroadcastData data) {}

        public override void DiscoveredPeersChanged(DiscoveredPeer[] peers) {}

        public override void Enter()
        {
            c.AbortDiscovery();
        }
    }
}
