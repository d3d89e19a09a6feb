/*
 * Holds a received packet whose type byte is neither 0 nor 1. XKF stores its protocol id, type
 * byte and receive time, and keeps every byte after the type as the payload without interpreting
 * it.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VKF
    {
        private byte packetType;
        private byte[] payload;
        private uint protocolId;
        private DateTime receivedAt;

        public VKF(DateTime receivedAt, uint protocolId, byte packetType, byte[] payload)
        {
            this.HB = receivedAt;
            this.GB = protocolId;
            this.EB = packetType;
            this.FB = payload;
        }

        public byte EB
        {
            get { return packetType; }
            private set { packetType = value; }
        }

        /// <summary>
        /// Never null when built by XKF: ReadOther returns an empty array when nothing follows the
        /// type byte.
        /// </summary>
        public byte[] FB
        {
            get { return payload; }
            private set { payload = value; }
        }

        public uint GB
        {
            get { return protocolId; }
            private set { protocolId = value; }
        }

        public DateTime HB
        {
            get { return receivedAt; }
            private set { receivedAt = value; }
        }
    }
}
