/*
 * Acknowledgement packet (type 1) carrying only the TKF header; XKF creates it.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UKF : TKF
    {
        public UKF(DateTime receivedAt, uint protocolId, uint sessionId, uint connectionMark) : base(receivedAt, protocolId, sessionId, connectionMark)
        {
        }
    }
}
