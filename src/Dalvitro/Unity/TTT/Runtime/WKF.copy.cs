/*
 * Received data packet (type 0): the TKF header plus the sender's nonce in LB and, in KB, all
 * bytes after the 17-byte header, possibly none.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WKF : TKF
    {
        private byte[] payload;
        private uint nonce;

        public WKF(DateTime receivedAt, uint protocolId, uint nonce, uint sessionId, uint connectionMark, byte[] payload) : base(receivedAt, protocolId, sessionId, connectionMark)
        {
            this.LB = nonce;
            this.KB = payload;
        }

        public byte[] KB
        {
            get { return payload; }
            private set { payload = value; }
        }

        public uint LB
        {
            get { return nonce; }
            private set { nonce = value; }
        }
    }
}
