/*
 * Contract for a packet-level connection whose Send returns a uint, with events for received
 * packets, acked or nacked uint arrays, remote time and disconnection.
 */
using System;

namespace Lanrimex.Core.Networking
{
    public interface INetworkAdapter
    {
        event Action Disconnected;
        event Action<uint[]> PacketsAcked;
        event Action<uint[]> PacketsNacked;
        event Action<StdPacket> ReceivedPacket;
        event Action<RemoteTime> ReceivedRemoteTime;
        float CalculateNetworkStrength();
        void RequestRemoteTime();
        uint Send(byte[] payload);
    }
}
