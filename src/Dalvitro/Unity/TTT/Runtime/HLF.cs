/*
 * Wraps a GKF connection so that its data, acknowledgement, loss and notification events are
 * queued as they fire. Subscribers receive them only when FC is called, on the thread that calls
 * FC. NC (sending), MC and LC go straight to the connection, and the GC event is forwarded without
 * queuing. The class is an FKF, so it can be the transport DLF sends through and takes
 * acknowledged and lost ids from.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HLF : FKF, DKF
    {
        private readonly GKF connection;

        private readonly VJF<HKF> events;

        private Action<WKF> onData;

        private Action<uint[]> onAcknowledged;

        private Action<uint[]> onLost;

        private Action<PJF> onNotification;

        /// <summary>
        /// Shared no-op handlers, created on the first construction, so each event field starts
        /// non-null and FC can invoke it without a null check. Removing every subscriber leaves the
        /// no-op in place.
        /// </summary>
        private static Action<WKF> emptyOnData;

        private static Action<uint[]> emptyOnAcknowledged;

        private static Action<uint[]> emptyOnLost;

        private static Action<PJF> emptyOnNotification;

        public HLF(AKF inputFactory, uint connectionMark)
        {
            if (emptyOnData == null)
            {
                emptyOnData = IgnoreData;
            }

            onData = emptyOnData;
            if (emptyOnAcknowledged == null)
            {
                emptyOnAcknowledged = IgnoreAcknowledged;
            }

            onAcknowledged = emptyOnAcknowledged;
            if (emptyOnLost == null)
            {
                emptyOnLost = IgnoreLost;
            }

            onLost = emptyOnLost;
            if (emptyOnNotification == null)
            {
                emptyOnNotification = IgnoreNotification;
            }

            onNotification = emptyOnNotification;
            connection = new GKF(inputFactory, connectionMark);
            events = new VJF<HKF>();
            // Connection events only enqueue wrapper objects here; nothing reaches subscribers
            // until FC runs.
            connection.JC += this.QueueData;
            connection.HC += this.QueueAcknowledged;
            connection.IC += this.QueueLost;
            connection.KC += this.QueueNotification;
        }

        public event Action GC
        {
            add { connection.GC += value; }
            remove { connection.GC -= value; }
        }

        public event Action<uint[]> HC
        {
            add { onAcknowledged += value; }
            remove { onAcknowledged -= value; }
        }

        public event Action<uint[]> IC
        {
            add { onLost += value; }
            remove { onLost -= value; }
        }

        public event Action<WKF> JC
        {
            add { onData += value; }
            remove { onData -= value; }
        }

        public event Action<PJF> KC
        {
            add { onNotification += value; }
            remove { onNotification -= value; }
        }

        public float LC()
        {
            return connection.LC();
        }

        public void FC()
        {
            HKF[] queued = events.FB();
            foreach (HKF item in queued)
            {
                // Dispatch matches the exact runtime type, so a subclass of one of these wrappers,
                // or any other HKF, is skipped.
                Type type = item.GetType();
                if (type == typeof(IKF))
                {
                    onData(((IKF)item).FB);
                }
                else if (type == typeof(JKF))
                {
                    onAcknowledged(((JKF)item).GB);
                }
                else if (type == typeof(KKF))
                {
                    onLost(((KKF)item).GB);
                }
                else if (type == typeof(NKF))
                {
                    onNotification(((NKF)item).HB);
                }
            }
        }

        public void MC()
        {
            connection.MC();
        }

        /// <summary>
        /// Returns the connection's id for the sent packet; DLF uses this id to match later
        /// acknowledgement and loss reports.
        /// </summary>
        public uint NC(byte[] data)
        {
            return connection.NC(data);
        }

        private void QueueData(WKF packet)
        {
            events.EB(new IKF(packet));
        }

        private void QueueAcknowledged(uint[] ids)
        {
            events.EB(new JKF(ids));
        }

        private void QueueLost(uint[] ids)
        {
            events.EB(new KKF(ids));
        }

        private void QueueNotification(PJF notification)
        {
            events.EB(new NKF(notification));
        }

        private static void IgnoreData(WKF packet)
        {
        }

        private static void IgnoreAcknowledged(uint[] ids)
        {
        }

        private static void IgnoreLost(uint[] ids)
        {
        }

        private static void IgnoreNotification(PJF notification)
        {
        }
    }
}
