/*
 * Batches outgoing messages into packets and keeps reliable ones alive until they are
 * acknowledged. MB queues messages. LB serializes everything queued into one packet, sends it
 * through the transport, and turns each reliable message queued since the last send into an ALF
 * tracker keyed by the returned packet id. Acknowledged and lost ids arrive through transport
 * events and are buffered until NB replays them against every tracker. A tracker that asks for a
 * resend puts its message back into the outgoing queue for the next LB. OB drops all queued and
 * tracked state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DLF : IDisposable
    {
        /// <summary>
        /// Reliable messages waiting for their first send; TrackReliable empties it once a packet
        /// carries them.
        /// </summary>
        private readonly Queue<XJF> reliableQueue;

        private readonly Queue<WJF> outgoing;

        private readonly FKF transport;

        private readonly List<uint> acknowledgedIds;

        private readonly List<uint> lostIds;

        /// <summary>
        /// Trackers whose message Resend has requeued; LB gives them the id of the packet that
        /// carries the resend.
        /// </summary>
        private readonly Queue<ALF> resent;

        private readonly YJF serializer;

        private List<ALF> pending;

        /// <summary>
        /// Set by OB so that an NB loop in progress stops; it is reset to false by LB and at the
        /// start and end of NB.
        /// </summary>
        private bool isCleared;

        public DLF(FKF transport, YJF serializer)
        {
            this.transport = transport;
            this.serializer = serializer;
            this.reliableQueue = new Queue<XJF>();
            this.outgoing = new Queue<WJF>();
            this.resent = new Queue<ALF>();
            this.pending = new List<ALF>();
            this.acknowledgedIds = new List<uint>();
            this.lostIds = new List<uint>();
            transport.HC += this.OnAcknowledged;
            transport.IC += this.OnLost;
        }

        [DIF]
        public int JB
        {
            get { return pending.Count; }
        }

        [DIF]
        public int KB
        {
            get { return outgoing.Count; }
        }

        public void LB()
        {
            if (outgoing.Count == 0)
            {
                return;
            }

            isCleared = false;
            byte[] array = Serialize();
            GLF.BB = array.Length;
            uint packetId = transport.NC(array);
            // UpdateResent and TrackReliable both stamp trackers with the id NC returned, so later
            // acknowledgement and loss reports for this packet match them.
            UpdateResent(packetId);
            TrackReliable(packetId);
        }

        public void Dispose()
        {
            transport.HC -= this.OnAcknowledged;
            transport.IC -= this.OnLost;
        }

        [DIF]
        public void MB(WJF message)
        {
            outgoing.Enqueue(message);
        }

        public void MB(XJF message)
        {
            // Reliable messages go into both queues: once to be sent, and once to be tracked after
            // that send.
            outgoing.Enqueue(message);
            reliableQueue.Enqueue(message);
        }

        public void NB()
        {
            isCleared = false;
            // Snapshots and clears the buffers first, so ids that arrive while the trackers run
            // are kept for the next NB.
            uint[] acknowledged = acknowledgedIds.ToArray();
            uint[] lost = lostIds.ToArray();
            List<ALF> list = pending;
            acknowledgedIds.Clear();
            lostIds.Clear();
            // Survivors are rebuilt into a fresh list; a tracker that Resend requeued stays
            // pending and is kept.
            pending = new List<ALF>(list.Count);
            // Checks run in the order ack, timeout, loss, each only while the tracker is still
            // pending, so a tracker both acknowledged and lost in one round counts as
            // acknowledged. If OB runs inside a tracker callback, the isCleared checks end the
            // loop and trackers not yet visited are discarded.
            foreach (ALF item in list)
            {
                if (isCleared)
                {
                    break;
                }

                item.IB(acknowledged);
                if (item.HB)
                {
                    if (isCleared)
                    {
                        break;
                    }

                    item.KB();
                    if (item.HB)
                    {
                        if (isCleared)
                        {
                            break;
                        }

                        item.JB(lost);
                        if (item.HB)
                        {
                            if (isCleared)
                            {
                                break;
                            }

                            pending.Add(item);
                        }
                    }
                }
            }

            isCleared = false;
        }

        [DIF]
        public void OB()
        {
            isCleared = true;
            reliableQueue.Clear();
            outgoing.Clear();
            acknowledgedIds.Clear();
            lostIds.Clear();
            pending.Clear();
            resent.Clear();
        }

        private byte[] Serialize()
        {
            MemoryStream memoryStream = new MemoryStream();
            int total = 0;
            foreach (WJF item in outgoing)
            {
                byte[] array = serializer.BB(item);
                memoryStream.Write(array, 0, array.Length);
                total += array.Length;
            }

            // Each message is sent once from here; reliable ones come back only through Resend.
            outgoing.Clear();
            memoryStream.Position = 0L;
            // The stream is rewound so KJF.CB reads from the start, with total as the byte count.
            return KJF.CB(memoryStream, total);
        }

        private void OnAcknowledged(uint[] ids)
        {
            acknowledgedIds.AddRange(ids);
        }

        private void OnLost(uint[] ids)
        {
            lostIds.AddRange(ids);
        }

        private void Resend(ALF tracker)
        {
            outgoing.Enqueue(tracker.GB);
            resent.Enqueue(tracker);
        }

        private void TrackReliable(uint packetId)
        {
            foreach (XJF item in reliableQueue)
            {
                var tracker = new ALF(packetId, item, Resend);
                pending.Add(tracker);
            }

            reliableQueue.Clear();
        }

        private void UpdateResent(uint packetId)
        {
            foreach (ALF item in resent)
            {
                item.LB(packetId);
            }

            resent.Clear();
        }
    }
}
