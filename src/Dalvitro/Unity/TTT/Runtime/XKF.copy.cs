/*
 * Parses one received packet from a stream and hands it to the callback for its type. FB checks
 * the protocol id, reads the type byte, and builds a WKF for type 0, a UKF for type 1 and a VKF
 * for any other type. Each size or id failure throws its own exception type. Length checks use
 * stream.Length, while reading starts at the stream's current position.
 */
using System;
using System.IO;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XKF
    {
        private readonly uint protocolId;

        public XKF(uint protocolId)
        {
            this.protocolId = protocolId;
        }

        private static UKF ReadAck(DateTime receivedAt, uint protocolId, long length, Stream stream)
        {
            // 13 bytes: the 4-byte protocol id, the type byte, then the 4-byte session id and the
            // 4-byte connection mark.
            if (length < 13)
            {
                throw new BKF();
            }

            uint sessionId = KJF.BB(stream);
            uint connectionMark = KJF.BB(stream);
            return new UKF(receivedAt, protocolId, sessionId, connectionMark);
        }

        private static VKF ReadOther(DateTime receivedAt, uint protocolId, byte packetType, Stream stream)
        {
            byte[] payload = ReadRemaining(stream);
            return new VKF(receivedAt, protocolId, packetType, payload);
        }

        private static WKF ReadData(DateTime receivedAt, uint protocolId, long length, Stream stream)
        {
            // 17 bytes: the protocol id, type byte, nonce, session id and connection mark, each 4
            // bytes apart from the type byte; the payload may be empty.
            if (length < 17)
            {
                throw new CKF();
            }

            uint nonce = KJF.BB(stream);
            uint sessionId = KJF.BB(stream);
            uint connectionMark = KJF.BB(stream);
            byte[] payload = ReadRemaining(stream);
            return new WKF(receivedAt, protocolId, nonce, sessionId, connectionMark, payload);
        }

        private static byte[] ReadRemaining(Stream stream)
        {
            // Everything after the header becomes the payload; a position at or past the end
            // yields an empty array.
            int count = (int)(stream.Length - stream.Position);
            if (count <= 0)
            {
                return new byte[0];
            }

            byte[] buffer = new byte[count];
            stream.Read(buffer, 0, count);
            return buffer;
        }

        public void FB(Stream stream, DateTime receivedAt, Action<UKF> onAck = null, Action<WKF> onData = null, Action<VKF> onOther = null)
        {
            if (stream == null)
            {
                throw new EKF();
            }

            long length = stream.Length;
            if (length < 4)
            {
                throw new EKF();
            }

            uint receivedProtocolId = KJF.BB(stream);
            if (receivedProtocolId != protocolId)
            {
                throw new WLF();
            }

            // Checked after the protocol id, so a 4-byte stream with a wrong id throws WLF rather
            // than BJF.
            if (length < 5)
            {
                throw new BJF();
            }

            byte packetType = (byte)stream.ReadByte();
            if (packetType == 0)
            {
                WKF data = ReadData(receivedAt, protocolId, length, stream);
                UIF.AB(onData, data);
                return;
            }

            if (packetType == 1)
            {
                UKF ack = ReadAck(receivedAt, protocolId, length, stream);
                UIF.AB(onAck, ack);
                return;
            }

            VKF other = ReadOther(receivedAt, protocolId, packetType, stream);
            UIF.AB(onOther, other);
        }
    }
}
