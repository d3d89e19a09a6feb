/*
 * Base for the local lobby states: every handler is virtual and does nothing by default. The
 * exceptions are discovery updates, which go to the shared context c, so the peer list is updated
 * in any state that does not override them. TransitionTo hands the next state to the context.
 */
using Dalvitro.Unity.TTT.Multiplayer.LocalLobby;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby.States
{
    public abstract class LobbyState
    {
        protected readonly LocalLobbyContext c;

        protected LobbyState(LocalLobbyContext c)
        {
            this.c = c;
        }

        public virtual void BackRequested() { }

        public virtual void ConnectionFailed() { }

        public virtual void ConnectTo(string peer) { }

        public virtual void Discovered(Lanrimex.Core.Networking.BroadcastData data)
        {
            c.Discovered(data);
        }

        public virtual void DiscoveredPeersChanged(DiscoveredPeer[] peers)
        {
            c.UpdateMatchMakingCard(peers);
        }

        public virtual void Enter() { }

        public virtual void Error(string e) { }

        public virtual void Leave() { }

        public virtual void MessageReceived(Lanrimex.Core.Networking.ConnectionMessage msg) { }

        public virtual void ReadyToDiscover() { }

        protected void TransitionTo(LobbyState newState)
        {
            c.TransitionTo(newState);
        }
    }
}
