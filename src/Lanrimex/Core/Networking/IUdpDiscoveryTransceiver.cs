/*
 * Disposable UDP endpoint that sends datagrams to a given IPEndPoint, exposes its own
 * LocalEndPoint and raises Received with ConnectionMessage values.
 */
using System;
using System.Net;

namespace Lanrimex.Core.Networking
{
    public interface IUdpDiscoveryTransceiver : IDisposable
    {
        event Action<ConnectionMessage> Received;
        IPEndPoint LocalEndPoint { get; }
        void Send(IPEndPoint endPoint, byte[] dgram);
        void Start();
        void Stop();
    }
}
