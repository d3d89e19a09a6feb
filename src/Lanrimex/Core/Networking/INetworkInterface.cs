/*
 * Disposable byte transport that can be enabled, disabled or disconnected, sends raw bytes and
 * raises Received for incoming bytes.
 */
using System;

namespace Lanrimex.Core.Networking
{
    public interface INetworkInterface : IDisposable
    {
        event Action Disconnected;
        event Action<byte[]> Received;
        bool Enabled { get; set; }
        void Disable();
        void Disconnect();
        void Enable();
        void Send(byte[] bytes);
    }
}
