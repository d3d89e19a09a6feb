/*
 * Turns an ack, made of a newest id and a 32-bit field for the 32 ids before it, into
 * acknowledged, negatively acknowledged and unknown ids. CreateReport drops stale input and picks
 * the window the field covers. AnalyseBitField then classifies each id newer than lastAckId, and
 * AddMissingIds lists the ids that fell below the window. AckReport carries the result.
 * BroadcastData separately holds a remote endpoint, an id and custom text.
 */
using System;
using Lanrimex.Core.Extensions;

namespace Lanrimex.Core.Networking
{
    public class AckAnalyser
    {
        private const int BitLength = 32;
        /// <summary>
        /// Newest ack id already reported; ids at or below it are not reported again.
        /// </summary>
        private uint lastAckId;

        private static AckReport AddMissingIds(uint ackId, uint lastAckId, AckReport report)
        {
            // This is the oldest id the field covers. For example, lastAckId 10 and ackId 60 give
            // 28 and a count of 17, so ids 11 to 27 become Unknowns.
            var maxBitId = (int) ackId - BitLength;
            if (maxBitId <= 0) return report;

            long count = maxBitId - lastAckId - 1;
            if (count <= 0) return report;

            var missingIds = new uint[count];
            for (int i = 0; i < count; i++)
                missingIds[i] = lastAckId + 1 + (uint) i;

            return new AckReport(report.Acks, report.Nacks, missingIds);
        }

        private static AckReport ReturnAllAcks(uint ackId, uint startId)
        {
            var ids = new uint[ackId - startId];
            int i = 0;

            for (uint id = startId + 1; id <= ackId; id++)
                ids[i++] = id;

            return new AckReport(ids, new uint[0]);
        }

        public AckReport CreateReport(uint ackId, uint ackBf)
        {
            // Duplicate or older acks yield an empty report, and so does ackId 0 when nothing has
            // been processed yet.
            if (ackId <= lastAckId) return new EmptyAckReport();

            ulong perfect;
            uint startId;

            if (ackId > BitLength + 1)
            {
                perfect = uint.MaxValue;
                startId = ackId - (uint) BitLength;
            }
            else if (ackId > 0)
            {
                // For small ids the all-acked pattern has one bit per earlier id: ackId 3 gives
                // perfect 3, covering ids 1 and 2, with startId 1.
                perfect = (ulong) (Math.Pow(2, ackId - 1) - 1);
                startId = 1;
            }
            else return new EmptyAckReport();

            var result = AnalyseBitField(ackId, ackBf, perfect, startId);
            var missingsAdded = AddMissingIds(ackId, lastAckId, result);
            // Advanced only after both steps, because each of them reads the previous value.
            lastAckId = ackId;
            return missingsAdded;
        }

        private AckReport AnalyseBitField(uint ackId, uint ackBf, ulong perfect, uint startId)
        {
            // A field matching perfect acknowledges every id from just after the later of
            // lastAckId and the window start, up to ackId.
            if (ackBf == perfect) return ReturnAllAcks(ackId, Math.Max(lastAckId, startId - 1));

            // The top bit of the window maps to startId, and each loop step shifts right, so bit 0
            // corresponds to ackId - 1.
            var mask = (uint) ((perfect + 1) >> 1);
            var acks = new uint[BitLength + 1];
            var nacks = new uint[BitLength + 1];
            int ackPivot = 0, nackPivot = 0;

            for (uint id = startId; id < ackId; id++)
            {
                if (id > lastAckId)
                {
                    if ((ackBf & mask) == mask) acks[ackPivot++] = id;
                    else nacks[nackPivot++] = id;
                }

                mask >>= 1;
            }

            if (ackId > lastAckId) acks[ackPivot++] = ackId;

            return new AckReport(acks.Take(ackPivot), nacks.Take(nackPivot));
        }
    }

    public class AckReport
    {
        protected AckReport()
        {
            Acks = new uint[0];
            Nacks = new uint[0];
            Unknowns = new uint[0];
            CombinedNegatives = new uint[0];
        }

        public AckReport(uint[] acks, uint[] nacks)
        {
            Acks = acks;
            Nacks = nacks;
            Unknowns = new uint[0];
            CombinedNegatives = nacks;
        }

        public AckReport(uint[] acks, uint[] nacks, uint[] unknowns)
        {
            Acks = acks;
            Nacks = nacks;
            Unknowns = unknowns;
            CombinedNegatives = unknowns.Length == 0 ? nacks : unknowns.Add(nacks);
        }

        public uint[] Acks { get; private set; }

        public uint[] Nacks { get; private set; }

        public uint[] Unknowns { get; private set; }

        public uint[] CombinedNegatives { get; private set; }
    }

    public class EmptyAckReport : AckReport {}

    public class BroadcastData
    {
        public BroadcastData(System.Net.IPAddress address, int port, string id, string customData)
        {
            RemoteEndPoint = new System.Net.IPEndPoint(address, port);
            RemoteId = id;
            CustomData = customData;
        }

        public string CustomData { get; private set; }

        public System.Net.IPEndPoint RemoteEndPoint { get; private set; }

        public string RemoteId { get; private set; }
    }
}
