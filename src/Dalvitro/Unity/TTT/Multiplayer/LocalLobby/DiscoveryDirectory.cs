/*
 * Keeps a live list of discovered peers and reports the whole list through a callback whenever a
 * peer joins or drops out. A timer started in the constructor fires every refreshPeriod and
 * reschedules itself, each time removing peers last seen more than 500 ms ago. Adding a peer whose
 * id is already listed only refreshes its LastSeen. Dispose stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Multiplayer.LocalLobby
{
    public class DiscoveryDirectory : IDisposable
    {
        private readonly Action<DiscoveredPeer[]> onChanged;
        private readonly IList<DiscoveredPeer> peers;
        private readonly float refreshPeriod;
        private readonly ReusableTimer timer;

        public DiscoveryDirectory(float refreshPeriod, Action<DiscoveredPeer[]> onChanged)
        {
            this.refreshPeriod = refreshPeriod;
            this.onChanged = onChanged;
            peers = new List<DiscoveredPeer>(5);
            timer = new ReusableTimer();

            timer.Start(refreshPeriod, OnTimerFired);
        }

        /// <summary>
        /// Returns null when no listed peer has that id.
        /// </summary>
        public DiscoveredPeer this[string id]
            => peers.FirstOrDefault(p => p.Id == id);

        public void Add(DiscoveredPeer peer)
        {
            // Matches by id through DiscoveredPeer.Equals.
            var existingPeer = peers.FirstOrDefault(p => p.Equals(peer));
            if(existingPeer == null)
            {
                peers.Add(peer);
                // The callback gets a snapshot array, so later changes to the list don't show up
                // in it.
                onChanged(peers.ToArray());
            }
            else
            {
                // Uses the current clock rather than the discovery time carried by the new object.
                existingPeer.LastSeen = UtcClock.Now;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        private void OnTimerFired()
        {
            var now = UtcClock.Now;
            var changed = false;
            // Walks backwards so RemoveAt doesn't shift entries that are still to be checked.
            for(var c = peers.Count - 1; c >= 0; c--)
            {
                // Example: last seen at 1000 ms and now 1600 ms gives 600 > 500, so the peer is
                // removed; a peer can therefore stay listed up to 500 ms plus one refresh period.
                if((now - peers[c].LastSeen).TotalMilliseconds > 500.0)
                {
                    peers.RemoveAt(c);
                    changed = true;
                }
            }

            // One callback per sweep, however many peers were removed.
            if(changed)
                onChanged(peers.ToArray());

            timer.Start(refreshPeriod, OnTimerFired); // Schedule again.
        }
    }
}
