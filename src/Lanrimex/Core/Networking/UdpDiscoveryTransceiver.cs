/*
 * Owns the UDP socket used for pairing, bound in the constructor to a port the OS picks and
 * receiving from then on. Each datagram is raised as a ConnectionMessage with its sender, and the
 * next receive is started. Stop closes the socket and Start opens a new one on the same endpoint,
 * so the port already advertised stays valid.
 */
namespace Lanrimex.Core.Networking
{
    using System;
    using System.Net;
    using System.Net.Sockets;

    using Lanrimex.Core.Diagnostics;

    public class UdpDiscoveryTransceiver : IUdpDiscoveryTransceiver, IDisposable
    {
        private Action<ConnectionMessage> received = delegate { };

        private volatile bool enabled;

        private UdpClient udpClient;

        public UdpDiscoveryTransceiver()
        {
            enabled = true;
            udpClient = new UdpClient(0);
            LocalEndPoint = (IPEndPoint)udpClient.Client.LocalEndPoint;
            DoReceive();
        }

        public event Action<ConnectionMessage> Received
        {
            add { received += value; }

            remove { received -= value; }
        }

        public IPEndPoint LocalEndPoint { get; private set; }

        public void Dispose()
        {
            enabled = false;
            try
            {
                udpClient.Close();
            }
            catch (Exception e)
            {
                Y.Log(e);
            }
        }

        public void Send(IPEndPoint endPoint, byte[] dgram)
        {
            // Sends made while stopped are dropped without error.
            if (!enabled)
            {
                return;
            }
            udpClient.Send(dgram, dgram.Length, endPoint);
        }

        public void Start()
        {
            if (enabled)
            {
                return;
            }

            enabled = true;

            udpClient = new UdpClient(LocalEndPoint);

            DoReceive();
        }

        public void Stop()
        {
            if (!enabled)
            {
                return;
            }

            enabled = false;

            try
            {
                udpClient.Close();
            }
            catch (Exception e)
            {
                Y.Log(e);
            }
        }

        private void DoReceive()
        {
            if (!enabled)
            {
                return;
            }

            // The client is passed as state so the callback can tell which socket the completion
            // belongs to.
            udpClient.BeginReceive(DoReceiveCallback, udpClient);
        }

        private void DoReceiveCallback(IAsyncResult ar)
        {
            var client = (UdpClient)ar.AsyncState;
            // A receive started on a socket that Start has since replaced is ignored, so only the
            // current socket's data is raised.
            if (!enabled || client != udpClient)
            {
                return;
            }

            var remoteEndPoint = new IPEndPoint(IPAddress.Any, 0);
            var recd = client.EndReceive(ar, ref remoteEndPoint);
            received(new ConnectionMessage(remoteEndPoint, recd));

            DoReceive();
        }
    }
}
