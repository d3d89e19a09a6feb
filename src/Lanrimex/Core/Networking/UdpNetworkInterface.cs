/*
 * Carries traffic over one UDP socket bound to the local endpoint and connected to the single
 * remote endpoint, so sends need no address. A receive loop started in the constructor hands each
 * datagram to Received while enabled and drops it otherwise, and Disconnect closes the socket. The
 * Disconnected event keeps no handlers, so it is never raised from here.
 */
namespace Lanrimex.Core.Networking
{
    using System;
    using System.Net;
    using System.Net.Sockets;

    using Lanrimex.Core.Diagnostics;
    using Lanrimex.Core.Extensions;

    [Logger(LogLevels.Debug, "/logs/udpNetworkInterface.log", false, "")]
    public class UdpNetworkInterface : INetworkInterface, IDisposable
    {
        private Action<byte[]> received = delegate { };

        private readonly IPEndPoint remoteEndPoint;

        private readonly object sync = new object();

        private readonly UdpClient udp;

        private IPEndPoint dummyEndPoint;

        private volatile bool enabled;

        public UdpNetworkInterface(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint)
        {
            this.remoteEndPoint = remoteEndPoint;
            enabled = true;
            udp = new UdpClient(localEndPoint);
            // Connecting fixes the destination for Send and, as with any connected UDP socket,
            // limits receives to datagrams from that peer.
            udp.Connect(remoteEndPoint);
            DoReceive();
        }

        public event Action Disconnected
        {
            add { }

            remove { }
        }

        public event Action<byte[]> Received
        {
            add { received += value; }

            remove { received -= value; }
        }

        public bool Enabled
        {
            get { return enabled; }

            set { enabled = value; }
        }

        public void Disable()
        {
            enabled = false;
        }

        public void Disconnect()
        {
            try
            {
                udp.Close();
            }
            catch (Exception e)
            {
                Y.Log(e);
            }
        }

        public void Dispose()
        {
            Disconnect();
        }

        public void Enable()
        {
            enabled = true;
        }

        public void Send(byte[] bytes)
        {
            Y.Log4(this).Debug(() => "Sending:    {0}:{1}   {2}"
                .Fill(remoteEndPoint.Address, remoteEndPoint.Port, BitConverter.ToString(bytes)));
            try
            {
                // A failed send is only logged at debug level; the caller is not told.
                udp.Send(bytes, bytes.Length);
            }
            catch (Exception e)
            {
                Y.Log4(this).Debug(() => "Failed: " + e.Message);
            }
        }

        private void DoReceive()
        {
            lock (sync)
            {
                udp.BeginReceive(DoReceiveCallback, null);
            }
        }

        /// <summary>
        /// After Disconnect, EndReceive throws here and the receive loop ends. A socket error on
        /// the open socket, such as a refused port, only skips that receive.
        /// </summary>
        private void DoReceiveCallback(IAsyncResult ar)
        {
            byte[] payload;
            try
            {
                // dummyEndPoint receives the sender's address, which goes unused because the
                // socket is connected.
                payload = udp.EndReceive(ar, ref dummyEndPoint);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (SocketException e)
            {
                Y.Log4(this).Debug(() => "Receive failed: " + e.Message);
                DoReceive();
                return;
            }
            // While disabled, datagrams are still read so the loop keeps going, but they are
            // discarded.
            if (enabled)
            {
                try
                {
                    // Handler exceptions are swallowed so one bad packet cannot stop the receive
                    // loop.
                    received(payload);
                }
                catch
                {
                }
            }
            DoReceive();
        }
    }
}
