/*
 * Pairs a byte array with an IPEndPoint; the constructor stores the array reference itself, not a
 * copy.
 */
using System.Net;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YIF
    {
        public YIF(IPEndPoint endPoint, byte[] data)
        {
            CB = data;
            DB = endPoint;
        }

        public byte[] CB { get; private set; }

        public IPEndPoint DB { get; private set; }
    }
}
