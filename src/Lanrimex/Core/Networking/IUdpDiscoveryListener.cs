/*
 * Disposable listener with Start and Stop that reports BroadcastData through its Discovered event.
 */
using System;

namespace Lanrimex.Core.Networking
{
    public interface IUdpDiscoveryListener : IDisposable
    {
        event Action<BroadcastData> Discovered;
        void Start();
        void Stop();
    }
}
