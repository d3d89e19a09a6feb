/*
 * Advertises this instance by multicasting one fixed UTF-8 datagram to the discovery group on a
 * timer. The datagram is built once in the constructor; Start creates a client, joins the group
 * and starts the timer, and Stop disposes the client and timer, so each Start builds fresh ones. A
 * failed join and repeated failed sends are reported through failed.
 */
namespace Lanrimex.Core.Networking
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    using Lanrimex.Core.Diagnostics;
    using Lanrimex.Core.Extensions;

    // http://www.tldp.org/HOWTO/Multicast-HOWTO-2.html

    public class UdpDiscoveryBroadcaster : IUdpDiscoveryBroadcaster, IDisposable
    {
        /// <summary>
        /// The listener joins this group and binds this port, so both sides must keep the same
        /// values.
        /// </summary>
        public const string Address = "224.0.0.119";

        public const int Port = 9887;

        private readonly byte[] dgram;

        private readonly int period;

        private readonly Action<string> failed;

        private volatile bool enabled;

        private IPAddress multicastAddress;

        private IPEndPoint multicastEndPoint;

        private int sendErrorCount;

        private Timer timer;

        private UdpClient udpClient;

        public UdpDiscoveryBroadcaster(
            string id, string serviceName, int port, string customData, int period, Action<string> failed)
        {
            this.period = period;
            this.failed = failed;

            // Special service name chars to prevent rouge broadcasts from new app versions
            // or games running "dev" and "store" versions on the same device
            var formattedServiceName = FormatServiceName(serviceName);

            // The layout is id, port padded to five digits, 20-character name, then custom data;
            // for port 8080 and name Chess this gives the id, then 08080, then Chess followed by
            // fifteen zeros.
            var payload = id + port.ToString().PadLeft(5, '0') + formattedServiceName + customData;

            dgram = Encoding.UTF8.GetBytes(payload);
        }

        public void Dispose()
        {
            enabled = false;
            timer.DisposeIfNotNull();

            if (udpClient == null)
            {
                return;
            }

            try
            {
                udpClient.DropMulticastGroup(multicastAddress);
            }
            catch (Exception e)
            {
                Y.Log(e);
            }

            try
            {
                udpClient.Close();
            }
            catch (Exception e)
            {
                Y.Log(e);
            }
        }

        public void Start()
        {
            if (enabled)
            {
                return;
            }

            sendErrorCount = 0;

            multicastAddress = IPAddress.Parse(Address);
            multicastEndPoint = new IPEndPoint(multicastAddress, Port);

            // For Android and iOS we don't want a singleton
            // "using (var udpClient = new UdpClient(endPoint)) {..}" causes errors on iOS
            // about an error that the socket is "owned by a someone else"
            udpClient = new UdpClient();

            // If joining fails, enabled stays false and no timer starts, so a later Start tries
            // again.
            try
            {
                udpClient.JoinMulticastGroup(multicastAddress);
            }
            catch (Exception e)
            {
                failed(e.Message);
                return;
            }

            enabled = true;
            // The first send is immediate, then one follows every period milliseconds;
            // UdpDiscoverer passes 250.
            timer = new Timer(Broadcast, null, 0, period);
        }

        public void Stop()
        {
            Y.Log("Broadcaster.Stop");

            if (!enabled)
            {
                return;
            }

            Dispose();
        }

        /// <summary>
        /// Fixes the name at 20 characters by padding with '0' or cutting, matching the listener's
        /// 20-character group.
        /// </summary>
        public static string FormatServiceName(string serviceName)
        {
            if (serviceName.Length <= 20)
            {
                return serviceName.PadRight(20, '0');
            }
            return serviceName.Substring(0, 20);
        }

        private void Broadcast(object state)
        {
            if (!enabled)
            {
                return;
            }

            try
            {
                udpClient.Send(dgram, dgram.Length, multicastEndPoint);
            }
            catch (Exception e)
            {
                // Block network if errors
                if (sendErrorCount++ > 10)
                {
                    // Reached on the 12th failed send since Start: the post-increment compares the
                    // old count, and a successful send never resets it.
                    enabled = false;
                    timer.Dispose();
                    failed(e.Message);
                }
            }
        }
    }
}
