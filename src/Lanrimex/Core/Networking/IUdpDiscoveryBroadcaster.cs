/*
 * Disposable contract for a broadcaster controlled only through Start and Stop.
 */
using System;

namespace Lanrimex.Core.Networking
{
    public interface IUdpDiscoveryBroadcaster : IDisposable
    {
        void Start();
        void Stop();
    }
}
