/*
 * Estimates round-trip time from packet sends and their acknowledgements, and publishes the
 * estimate to GLF.MB. HB records each sent packet id with its send time. GB takes acknowledged
 * ids, and for each one drops older records and blends the measured delay into the estimate. FB
 * reads the estimate, first raising it if the oldest unacknowledged packet has already waited
 * longer.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    [NJF(OJF.AB, "/logs/roundTripTimer.log", false, "")]
    public sealed class CLF
    {
        private static readonly MJF logger;

        /// <summary>
        /// Send records in send order; HB caps the list at 101 entries and Acknowledge trims it
        /// from the front.
        /// </summary>
        private readonly LinkedList<SentPacket> sentPackets;

        private int? roundTripTime;

        /// <summary>
        /// The first packet sent since the last matched acknowledgement; FB uses its age as a lower
        /// bound, and any matched acknowledgement clears it.
        /// </summary>
        private SentPacket? pendingPacket;

        static CLF()
        {
            logger = DMF.EB<CLF>(null);
        }

        public CLF()
        {
            this.sentPackets = new LinkedList<SentPacket>();
        }

        /// <summary>
        /// Moves current toward the new sample by factor. Example: current 100 and sample 200 give
        /// 110 with factor 0.1, or 170 with factor 0.7. The first sample is taken as is, and a
        /// negative sample (sent time later than now) leaves the value unchanged.
        /// </summary>
        private static int? Smooth(DateTime now, DateTime sentAt, int? current, float factor)
        {
            int sample = (int)(now - sentAt).TotalMilliseconds;
            if (sample < 0)
            {
                return current;
            }

            if (!current.HasValue)
            {
                return sample;
            }

            return (int)(current.Value + (sample - current.Value) * factor);
        }

        public int? FB()
        {
            DateTime now = CMF.AB;
            if (pendingPacket.HasValue)
            {
                SentPacket packet = pendingPacket.GetValueOrDefault();
                int? smoothed = Smooth(now, packet.SentAt, roundTripTime, 0.1f);
                // Only raises the estimate: an unacknowledged packet shows the delay is at least
                // its age, while a shorter age shows nothing.
                if (!roundTripTime.HasValue || smoothed > roundTripTime)
                {
                    roundTripTime = smoothed;
                    GLF.MB = roundTripTime;
                }
            }

            return roundTripTime;
        }

        /// <summary>
        /// Only acknowledged ids change the estimate; the lost and other arrays just have their
        /// counts recorded in GLF.
        /// </summary>
        public void GB(uint[] acknowledged, uint[] lost, uint[] other, DateTime receivedAt)
        {
            if (acknowledged != null)
            {
                GLF.AB = acknowledged.Length;
                for (int i = 0; i < acknowledged.Length; ++i)
                {
                    Acknowledge(acknowledged[i], receivedAt);
                }
            }

            if (lost != null)
            {
                GLF.JB = lost.Length;
            }

            if (other != null)
            {
                GLF.NB = other.Length;
            }
        }

        public void HB(uint packetId, DateTime sentAt)
        {
            var packet = new SentPacket(packetId, sentAt);
            // The check runs before adding, so the list reaches 101, then stays there: each later
            // call removes one entry and adds one.
            if (sentPackets.Count > 100)
            {
                sentPackets.RemoveFirst();
            }

            sentPackets.AddLast(packet);
            if (!pendingPacket.HasValue)
            {
                pendingPacket = packet;
            }
        }

        private void Acknowledge(uint packetId, DateTime receivedAt)
        {
            LinkedListNode<SentPacket> next = sentPackets.First;
            // Drops every record ahead of the match, while the matched record itself stays in the
            // list. If the id is not found, the list ends empty and the estimate is left alone.
            while (next != null && next.Value.PacketId != packetId)
            {
                next = next.Next;
                sentPackets.RemoveFirst();
            }

            if (next == null)
            {
                return;
            }

            SentPacket value = next.Value;
            pendingPacket = null;
            // Real acknowledgements blend in at 0.7, far more strongly than FB's 0.1 adjustment.
            roundTripTime = Smooth(receivedAt, value.SentAt, roundTripTime, 0.7f);
            GLF.MB = roundTripTime;
        }

        private struct SentPacket
        {
            private DateTime sentAt;

            private uint packetId;

            public SentPacket(uint packetId, DateTime sentAt)
            {
                this = default(SentPacket);
                PacketId = packetId;
                SentAt = sentAt;
            }

            public DateTime SentAt
            {
                get { return sentAt; }
                private set { sentAt = value; }
            }

            public uint PacketId
            {
                get { return packetId; }
                private set { packetId = value; }
            }
        }
    }
}
