/*
 * Builds a 13-byte time request: 4 bytes of protocol id, one control byte, then the given time as
 * DateTime.ToBinary, both numbers in machine byte order.
 */
namespace Lanrimex.Core.Networking
{
    using System;
    using System.IO;

    public class TimeRequest
    {
        public TimeRequest(uint protocolId, DateTime time)
        {
            Bytes = new byte[4 + 1 + 8];
            var stream = new MemoryStream(Bytes);
            stream.Write(BitConverter.GetBytes(protocolId), 0, 4);
            stream.WriteByte(CtrlIds.TimeRequest);
            stream.Write(BitConverter.GetBytes(time.ToBinary()), 0, 8);
        }

        public byte[] Bytes { get; private set; }
    }
}
