/*
 * Builds a fixed 13-byte packet at construction: the 4-byte protocol id, type byte 2, then the
 * send time as 8 bytes of DateTime.ToBinary, all in BitConverter's machine byte order.
 */
using System;
using System.IO;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KLF
    {
        private byte[] bytes;

        public KLF(uint protocolId, DateTime sentAt)
        {
            this.BB = new byte[13];
            MemoryStream memoryStream = new MemoryStream(this.BB);
            memoryStream.Write(BitConverter.GetBytes(protocolId), 0, 4);
            memoryStream.WriteByte(2);
            memoryStream.Write(BitConverter.GetBytes(sentAt.ToBinary()), 0, 8);
        }

        public byte[] BB
        {
            get { return bytes; }
            private set { bytes = value; }
        }
    }
}
