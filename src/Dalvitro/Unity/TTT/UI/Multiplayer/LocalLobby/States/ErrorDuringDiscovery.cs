/*
 * Lobby state shown after a discovery error. It ignores further discovery updates and, after a
 * short Wait.For(0.1f) delay, shows the error view, whose close action aborts discovery.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Multiplayer.LocalLobby;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby.States
{
    public class ErrorDuringDiscovery : LobbyState
    {
        public ErrorDuringDiscovery(LocalLobbyContext c) : base(c)
        {
        }

        public override void Discovered(Lanrimex.Core.Networking.BroadcastData data) { }
        public override void DiscoveredPeersChanged(DiscoveredPeer[] peers) { }

        public override void Enter()
        {
            Wait.For(0.1f).Then(() => c.View.ErrorDuringDiscovery(c.AbortDiscovery));
        }
    }
}
