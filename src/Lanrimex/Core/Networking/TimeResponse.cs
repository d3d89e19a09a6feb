/*
 * Answers an 8-byte time request payload with a 17-byte packet: protocol id, control byte, the
 * echoed payload and the whole milliseconds from the encoded time to receivedTime.
 */
namespace Lanrimex.Core.Networking
{
    using System;
    using System.IO;

    public class TimeResponse
    {
        public TimeResponse(uint protocolId, DateTime receivedTime, byte[] payload)
        {
            if (payload.Length != 8)
            {
                // Any other payload length leaves Bytes null, which callers must check before
                // sending.
                Bytes = null;
                return;
            }

            var delta = GetDeltaMs(receivedTime, payload);

            Bytes = new byte[4 + 1 + 8 + 4];
            var stream = new MemoryStream(Bytes);
            stream.Write(BitConverter.GetBytes(protocolId), 0, 4);
            stream.WriteByte(CtrlIds.TimeResponse);
            stream.Write(payload, 0, 8);
            stream.Write(BitConverter.GetBytes(delta), 0, 4);
        }

        public byte[] Bytes { get; private set; }

        private static int GetDeltaMs(DateTime receivedTime, byte[] payload)
        {
            var sentTime = DateTime.FromBinary(BitConverter.ToInt64(payload, 0));
            // The cast truncates toward zero, so 250.9 ms gives 250.
            return (int)(receivedTime - sentTime).TotalMilliseconds;
        }
    }
}
