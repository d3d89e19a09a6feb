/*
 * First lobby state: it ignores discovery updates and moves to ErrorDuringDiscovery on an error.
 * On ReadyToDiscover it moves to Discovering only when Unity reports the device reachable via the
 * local area network.
 */
using Dalvitro.Unity.TTT.Multiplayer.LocalLobby;

using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby.States
{
    public class Initialising : LobbyState
    {
        public Initialising(LocalLobbyContext c) : base(c)
        {
        }

        public override void Discovered(Lanrimex.Core.Networking.BroadcastData data) { }
        public override void DiscoveredPeersChanged(DiscoveredPeer[] peers) { }

        public override void Error(string e)
        {
            TransitionTo(new ErrorDuringDiscovery(c));
        }

        public override void ReadyToDiscover()
        {
            if (Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                // Otherwise the no-wifi view is shown, and closing it aborts discovery; the state
                // itself stays Initialising.
                c.View.NoWifi(() => c.AbortDiscovery());
                return;
            }
            TransitionTo(new Discovering(c));
        }
    }
}
