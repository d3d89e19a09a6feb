/*
 * Listens on the discovery port and group for other instances' broadcasts. Start binds the shared
 * port, joins the group and begins one asynchronous receive; each completed receive is parsed,
 * checked and, if accepted, raised as Discovered, and the next receive is then started while still
 * enabled. Stop and Dispose clear enabled and close the socket, which makes the pending receive
 * end in the callback.
 */
namespace Lanrimex.Core.Networking
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Text.RegularExpressions;

    using Lanrimex.Core.Diagnostics;

    public class UdpDiscoveryListener : IUdpDiscoveryListener, IDisposable
    {
        private readonly Action<string> failed;

        private readonly string id;

        private readonly string serviceName;

        private Action<BroadcastData> discovered = delegate { };

        private volatile bool enabled;

        private IPEndPoint endPoint;

        private IPAddress multicastAddress;

        private UdpClient udpClient;

        public UdpDiscoveryListener(string id, string serviceName, Action<string> failed)
        {
            this.id = id;
            // Formatted the same way as the broadcaster's name so the 20-character group of a
            // received datagram can be compared directly.
            this.serviceName = UdpDiscoveryBroadcaster.FormatServiceName(serviceName);
            this.failed = failed;
        }

        public event Action<BroadcastData> Discovered
        {
            add { discovered += value; }

            remove { discovered -= value; }
        }

        public void Dispose()
        {
            enabled = false;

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

            enabled = true;

            multicastAddress = IPAddress.Parse(UdpDiscoveryBroadcaster.Address);
            endPoint = new IPEndPoint(IPAddress.Any, UdpDiscoveryBroadcaster.Port);

            udpClient = new UdpClient { ExclusiveAddressUse = false };

            try
            {
                udpClient.Client.Bind(endPoint);
                udpClient.JoinMulticastGroup(multicastAddress);
            }
            catch (Exception e)
            {
                failed(e.Message);
                return;
            }

            udpClient.BeginReceive(RequestCallback, null);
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

        /// <summary>
        /// On a socket thread. Stop closes the socket while a receive is pending, and EndReceive
        /// then throws here, which ends the receive loop.
        /// </summary>
        private void RequestCallback(IAsyncResult ar)
        {
            byte[] recd;
            try
            {
                // endPoint is overwritten with the sender of this datagram, whose address is used
                // below.
                recd = udpClient.EndReceive(ar, ref endPoint);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            // A datagram that completes after Stop is ignored.
            if (!enabled)
            {
                return;
            }

            var s = Encoding.UTF8.GetString(recd);

            // Matches the broadcaster layout; customData may be empty.
            var match = Regex.Match(s, @"(?<id>[a-f0-9]{32})(?<port>\d{5})(?<serviceName>.{20})(?<customData>.*)");

            // The pattern is not anchored and customData takes the rest of the text; for example,
            // 32 hex characters, then 08080, then a 20-character name give port 8080 and empty
            // customData.
            if (Validate(match))
            {
                var port = int.Parse(match.Groups["port"].Value);
                var remoteId = match.Groups["id"].Value;
                var customData = match.Groups["customData"].Value;

                // The address comes from the datagram's sender but the port from its text, since
                // broadcasts go out from a different socket than the transceiver the peer should
                // be reached on.
                var broadcastData = new BroadcastData(endPoint.Address, port, remoteId, customData);
                discovered(broadcastData);
            }

            // Checked again because a Discovered handler may stop the listener, as UdpDiscoverer's
            // does; then no new receive is started on the closed socket.
            if (!enabled)
            {
                return;
            }

            udpClient.BeginReceive(RequestCallback, null);
        }

        private bool Validate(Match match)
        {
            if (!match.Success)
            {
                return false;
            }

            var receivedId = match.Groups["id"].Value;
            var receivedServiceName = match.Groups["serviceName"].Value;
            // Rejects datagrams with another service name as well as this instance's own
            // broadcasts, which carry the same id.
            return receivedServiceName == serviceName && receivedId != id;
        }
    }
}
