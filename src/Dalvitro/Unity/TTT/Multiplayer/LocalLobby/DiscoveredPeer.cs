/*
 * Holds one peer found on the local network: its id, endpoint, display name, and when it was first
 * and last seen. Equality and hashing use only the id, so two instances announced with the same id
 * count as the same peer whatever their endpoint or name.
 */
using System;
using System.Net;
using static Dalvitro.Unity.TTT.Assets.Fonts;

namespace Dalvitro.Unity.TTT.Multiplayer.LocalLobby
{
    public class DiscoveredPeer : IEquatable<DiscoveredPeer>
    {
        public DiscoveredPeer(string id, IPEndPoint endpoint, string name, DateTime discoveryTime)
        {
            // A name the TrebuchetMs font cannot render is swapped for the default opponent name
            // here, the only place Name is assigned.
            if(!TrebuchetMs.CanRender(name))
                name = Config.DefaultOpponentName;

            Id = id;
            Endpoint = endpoint;
            Name = name;
            DiscoveryTime = discoveryTime;
            // LastSeen starts at the discovery time; it is the one property with a public setter,
            // so later sightings can move it forward.
            LastSeen = discoveryTime;
        }

        public DateTime DiscoveryTime { get; private set; }
        public IPEndPoint Endpoint { get; private set; }
        public string Id { get; private set; }
        public DateTime LastSeen { get; set; }
        public string Name { get; private set; }

        public bool Equals(DiscoveredPeer other)
        {
            if(other == null)
                return false;

            if(ReferenceEquals(this, other))
                return true;

            // string.Equals accepts null, so two peers with null ids compare equal.
            return string.Equals(Id, other.Id);
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
                return false;

            if(ReferenceEquals(this, obj))
                return true;

            if(obj.GetType() != GetType())
                return false;

            return Equals((DiscoveredPeer) obj);
        }

        public override int GetHashCode()
        {
            // Hashes the id alone to stay consistent with Equals; a null id hashes to 0.
            return Id == null ? 0 : Id.GetHashCode();
        }
    }
}
