/*
 * Tracks one reliable message after it has been sent and decides on each check whether it is still
 * pending. DLF creates one tracker per reliable message, keyed by the id of the packet that
 * carried it, and then feeds it acknowledged ids, lost ids and a timeout check. An
 * acknowledgement, a give-up or an expiry each clear HB and notify the message once. A loss within
 * the retry limit instead calls back so the message is queued again, and the owner then calls LB
 * with the new packet id.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ALF
    {
        private readonly XJF message;

        private readonly Action<ALF> onResend;

        /// <summary>
        /// Number of resends made so far, compared against message.FE; when FE has no value,
        /// resends are unlimited.
        /// </summary>
        private int resendCount;

        /// <summary>
        /// Set once in the constructor and not moved by LB, so KB's timeout counts from the first
        /// send, not from the latest resend.
        /// </summary>
        private DateTime createdAt;

        private uint packetId;

        private bool isPending;

        public ALF(uint nonce, XJF msg, Action<ALF> onListSend)
        {
            packetId = nonce;
            message = msg;
            onResend = onListSend;
            createdAt = CMF.AB;
            HB = true;
        }

        public XJF GB
        {
            get { return message; }
        }

        public bool HB
        {
            get { return isPending; }
            private set { isPending = value; }
        }

        public void IB(uint[] acknowledgedIds)
        {
            if (HB == false)
            {
                return;
            }

            // A message whose PE is set stops being tracked without QE being called.
            if (message.PE)
            {
                HB = false;
                return;
            }

            foreach (uint id in acknowledgedIds)
            {
                if (packetId != id)
                {
                    continue;
                }

                HB = false;
                message.QE();
                break;
            }
        }

        public void JB(uint[] lostIds)
        {
            if (HB == false)
            {
                return;
            }

            if (message.PE)
            {
                HB = false;
                return;
            }

            foreach (uint id in lostIds)
            {
                if (packetId != id)
                {
                    continue;
                }

                // Example: with FE of 2, the first two losses resend (the count goes to 1, then
                // 2), and the third loss calls RE and stops tracking.
                if (!message.FE.HasValue || resendCount < message.FE.Value)
                {
                    ++resendCount;
                    onResend(this);
                }
                else
                {
                    HB = false;
                    message.RE();
                }

                break;
            }
        }

        public void KB()
        {
            if (HB == false)
            {
                return;
            }

            if (!message.GE.HasValue)
            {
                return;
            }

            if (message.PE)
            {
                HB = false;
                return;
            }

            DateTime now = CMF.AB;
            // GE is a lifetime in milliseconds: with GE 500, a tracker created at t0 expires on
            // the first KB call at or after t0 plus 500 ms.
            DateTime deadline = createdAt.AddMilliseconds(message.GE.Value);
            if (now < deadline)
            {
                return;
            }

            HB = false;
            message.TE();
        }

        public void LB(uint id)
        {
            packetId = id;
        }
    }
}
