/*
 * Serializes a data packet: the protocol id, type byte 0, then the nonce, session id and
 * connection mark as 4-byte values, followed by the content. The 17-byte header is exactly the
 * minimum XKF requires for a type 0 packet, so a packet with empty content is 17 bytes long.
 */
using System;
using System.IO;
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    [NJF(OJF.AB, "/logs/outPacket.log", false, "")]
    public sealed class SKF
    {
        private readonly uint connectionMark;

        private readonly uint sessionId;

        private readonly byte[] content;

        private readonly uint protocolId;

        private uint nonce;

        public SKF(uint protocolId, uint nonce, uint sessionId, uint connectionMark, byte[] content = null)
        {
            this.protocolId = protocolId;
            this.sessionId = sessionId;
            this.connectionMark = connectionMark;
            // A null content becomes empty so that IB can write it without a check.
            this.content = content ?? new byte[0];
            this.GB = nonce;
        }

        private static void WriteUInt32(Stream stream, uint value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            stream.Write(bytes, 0, bytes.Length);
        }

        public uint GB
        {
            get { return nonce; }
            private set { nonce = value; }
        }

        public void HB()
        {
        }

        public byte[] IB()
        {
            MemoryStream memoryStream = new MemoryStream();
            WriteUInt32(memoryStream, protocolId);
            memoryStream.WriteByte(0);
            WriteUInt32(memoryStream, GB);
            WriteUInt32(memoryStream, sessionId);
            WriteUInt32(memoryStream, connectionMark);
            memoryStream.Write(content, 0, content.Length);
            // Example: 100 bytes of content yield a 117-byte array.
            return memoryStream.ToArray();
        }
    }
}
