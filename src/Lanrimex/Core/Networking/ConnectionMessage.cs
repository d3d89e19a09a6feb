/*
 * Immutable pairing of a raw byte payload with a remote IP endpoint; the array is stored as given.
 */
using System.Net;

namespace Lanrimex.Core.Networking
{
    public class ConnectionMessage
    {
        public ConnectionMessage(IPEndPoint remoteEndPoint, byte[] data)
        {
            Data = data;
            RemoteEndPoint = remoteEndPoint;
        }

        public byte[] Data { get; private set; }

        public IPEndPoint RemoteEndPoint { get; private set; }
    }
}
