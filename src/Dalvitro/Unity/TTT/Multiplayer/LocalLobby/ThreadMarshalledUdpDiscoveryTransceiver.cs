/*
 * Wraps a UdpDiscoveryTransceiver so received connection messages are delivered to subscribers
 * during Context.Eventing.Update instead of when the transceiver raises them. Incoming messages
 * are queued in a MarshalledEventHandler and replayed through OnReceived to this class's Received
 * event. Sending, starting, stopping and the local endpoint all pass straight to the inner
 * transceiver; Dispose unhooks the event links, then disposes the handler and the transceiver.
 */
using System;
using System.Net;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.LocalLobby
{
    public class ThreadMarshalledUdpDiscoveryTransceiver : IUdpDiscoveryTransceiver
    {
        private readonly MarshalledEventHandler<ConnectionMessage> marshalledEventHandler;

        private readonly IUdpDiscoveryTransceiver transceiver;
        /// <summary>
        /// An empty lambda by default so OnReceived never has to check for null subscribers.
        /// </summary>
        private Action<ConnectionMessage> received = (a) => { };

        public ThreadMarshalledUdpDiscoveryTransceiver()
        {
            transceiver = new UdpDiscoveryTransceiver();
            marshalledEventHandler = new MarshalledEventHandler<ConnectionMessage>();
            transceiver.Received += marshalledEventHandler.Handler;
            marshalledEventHandler.Event += OnReceived;
        }

        public event Action<ConnectionMessage> Received
        {
            add => received += value;
            remove => received -= value;
        }

        public IPEndPoint LocalEndPoint
            => transceiver.LocalEndPoint;

        public void Dispose()
        {
            transceiver.Received -= marshalledEventHandler.Handler;
            marshalledEventHandler.Event -= OnReceived;
            marshalledEventHandler.Dispose();
            transceiver.Dispose();
        }

        /// <summary>
        /// Only incoming traffic is marshalled; Send runs on the caller's thread directly.
        /// </summary>
        public void Send(IPEndPoint endPoint, byte[] dgram)
            => transceiver.Send(endPoint, dgram);

        public void Start()
            => transceiver.Start();

        public void Stop()
            => transceiver.Stop();

        private void OnReceived(ConnectionMessage msg)
            => received(msg);
    }
}
