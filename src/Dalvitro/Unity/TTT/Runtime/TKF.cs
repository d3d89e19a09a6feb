/*
 * Base for parsed packet headers. It holds the receive time, protocol id, session id and
 * connection mark, all set once in the constructor and read-only afterwards; XKF builds its
 * subclasses UKF and WKF.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class TKF
    {
        private uint connectionMark;
        private uint sessionId;
        private uint protocolId;
        private DateTime receivedAt;

        protected TKF(DateTime receivedAt, uint protocolId, uint sessionId, uint connectionMark)
        {
            this.JB = receivedAt;
            this.IB = protocolId;
            this.HB = sessionId;
            this.GB = connectionMark;
        }

        /// <summary>
        /// GB is the connection mark and HB the session id, the reverse of their order among the
        /// constructor's parameters.
        /// </summary>
        public uint GB
        {
            get { return connectionMark; }
            private set { connectionMark = value; }
        }

        public uint HB
        {
            get { return sessionId; }
            private set { sessionId = value; }
        }

        public uint IB
        {
            get { return protocolId; }
            private set { protocolId = value; }
        }

        public DateTime JB
        {
            get { return receivedAt; }
            private set { receivedAt = value; }
        }
    }
}
