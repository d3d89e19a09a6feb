/*
 * Wraps a NetworkAdapter so that its packet, ack, nack and remote-time events reach subscribers
 * only when Marshall is called. The inner adapter's handlers store each event as a NetworkEvent in
 * the sink, and Marshall reads and clears the sink and raises the matching public event, so
 * handlers run on the thread that calls Marshall. Sending, remote-time requests and strength
 * checks go straight to the inner adapter, as does Disconnected.
 */
namespace Lanrimex.Core.Networking
{
    using System;

    public class ThreadMarshalledNetworkAdapter : INetworkAdapter, IThreadMarshaller
    {
        private readonly NetworkAdapter adapter;

        private readonly EventSink<NetworkEvent> sink;

        /// <summary>
        /// Each backing delegate starts as an empty delegate, so Marshall can invoke it with no
        /// null check when nothing is subscribed.
        /// </summary>
        private Action<StdPacket> packetReceived = delegate { };

        private Action<uint[]> packetsAcked = delegate { };

        private Action<uint[]> packetsNacked = delegate { };

        private Action<RemoteTime> receivedRemoteTime = delegate { };

        public ThreadMarshalledNetworkAdapter(INetworkInterface network, uint protocolId)
        {
            adapter = new NetworkAdapter(network, protocolId);

            sink = new EventSink<NetworkEvent>();

            adapter.ReceivedPacket += OnPacketReceived;
            adapter.PacketsAcked += OnPacketsAcked;
            adapter.PacketsNacked += OnPacketsNacked;
            adapter.ReceivedRemoteTime += OnRemoteTimeReceived;
        }

        /// <summary>
        /// Handlers are attached to the inner adapter, so unlike the other events this one is
        /// raised by the inner adapter directly and not through Marshall.
        /// </summary>
        public event Action Disconnected
        {
            add { adapter.Disconnected += value; }

            remove { adapter.Disconnected -= value; }
        }

        public event Action<uint[]> PacketsAcked
        {
            add { packetsAcked += value; }

            remove { packetsAcked -= value; }
        }

        public event Action<uint[]> PacketsNacked
        {
            add { packetsNacked += value; }

            remove { packetsNacked -= value; }
        }

        public event Action<StdPacket> ReceivedPacket
        {
            add { packetReceived += value; }

            remove { packetReceived -= value; }
        }

        public event Action<RemoteTime> ReceivedRemoteTime
        {
            add { receivedRemoteTime += value; }

            remove { receivedRemoteTime -= value; }
        }

        public float CalculateNetworkStrength()
        {
            return adapter.CalculateNetworkStrength();
        }

        public void Marshall()
        {
            foreach (var networkEvent in sink.ReadAndClear())
            {
                // Matching is on the exact runtime type, so an event of any other type, including
                // a subclass, is read from the sink and dropped.
                var eventType = networkEvent.GetType();

                if (eventType == typeof(PacketReceived))
                {
                    packetReceived(((PacketReceived)networkEvent).Packet);
                }
                else if (eventType == typeof(PacketsAcked))
                {
                    packetsAcked(((PacketsAcked)networkEvent).SeqIds);
                }
                else if (eventType == typeof(PacketsNacked))
                {
                    packetsNacked(((PacketsNacked)networkEvent).SeqIds);
                }
                else if (eventType == typeof(RemoteTimeReceived))
                {
                    receivedRemoteTime(((RemoteTimeReceived)networkEvent).RemoteTime);
                }
            }
        }

        public void RequestRemoteTime()
        {
            adapter.RequestRemoteTime();
        }

        /// <summary>
        /// Sending is not marshalled; the seqId comes straight from the inner adapter.
        /// </summary>
        public uint Send(byte[] bytes)
        {
            return adapter.Send(bytes);
        }

        private void OnPacketReceived(StdPacket packet)
        {
            sink.Add(new PacketReceived(packet));
        }

        private void OnPacketsAcked(uint[] seqIds)
        {
            sink.Add(new PacketsAcked(seqIds));
        }

        private void OnPacketsNacked(uint[] seqIds)
        {
            sink.Add(new PacketsNacked(seqIds));
        }

        private void OnRemoteTimeReceived(RemoteTime rt)
        {
            sink.Add(new RemoteTimeReceived(rt));
        }
    }
}
