/*
 * Builds a 17-byte type-3 reply to an 8-byte timestamp. It holds the protocol id, type byte 3, the
 * timestamp echoed unchanged, and the milliseconds from that time to receivedAt. A timestamp of
 * any other length leaves CB null, so callers must check it.
 */
using System;
using System.IO;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LLF
    {
        private byte[] bytes;

        public LLF(uint protocolId, DateTime receivedAt, byte[] pingTime)
        {
            if (pingTime.Length != 8)
            {
                this.CB = null;
                return;
            }

            int elapsed = ElapsedMilliseconds(receivedAt, pingTime);
            this.CB = new byte[17];
            MemoryStream memoryStream = new MemoryStream(this.CB);
            memoryStream.Write(BitConverter.GetBytes(protocolId), 0, 4);
            memoryStream.WriteByte(3);
            memoryStream.Write(pingTime, 0, 8);
            memoryStream.Write(BitConverter.GetBytes(elapsed), 0, 4);
        }

        /// <summary>
        /// Reads the bytes as DateTime.ToBinary output, the format KLF writes. The difference is
        /// truncated to whole milliseconds, so 12.9 ms gives 12.
        /// </summary>
        private static int ElapsedMilliseconds(DateTime now, byte[] pingTime)
        {
            long binary = BitConverter.ToInt64(pingTime, 0);
            DateTime sentAt = DateTime.FromBinary(binary);
            TimeSpan timeSpan = now - sentAt;
            int elapsed = (int)timeSpan.TotalMilliseconds;
            return elapsed;
        }

        public byte[] CB
        {
            get { return bytes; }
            private set { bytes = value; }
        }
    }
}
