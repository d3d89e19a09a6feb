/*
 * Disposable discovery contract started with an int timeout and stopped explicitly.
 */
using System;

namespace Lanrimex.Core.Networking
{
    public interface IUdpDiscoverer : IDisposable
    {
        void Start(int timeout);
        void Stop();
    }
}
