/*
 * Pairs this device with one peer on the local network. Each instance both multicasts its id and
 * the port of its transceiver socket and listens for the same service; the first peer heard stops
 * both, and the Pairer sends a request to it over the transceiver. On success all parts are
 * stopped and the caller gets the transceiver's endpoint and the peer's; if pairing fails,
 * broadcasting and listening resume, and a one-shot timer ends the whole attempt. The enabled flag
 * makes callbacks that arrive after Stop, Dispose or the timeout do nothing.
 */
namespace Lanrimex.Core.Networking
{
    using System;
    using System.Net;
    using System.Threading;

    using Lanrimex.Core.Diagnostics;
    using Lanrimex.Core.Extensions;

    public class UdpDiscoverer : IUdpDiscoverer, IDisposable
    {
        private readonly UdpDiscoveryBroadcaster broadcaster;

        private readonly Action failed;

        private readonly UdpDiscoveryListener listener;

        private readonly Action<IPEndPoint, IPEndPoint> paired;

        private readonly Pairer pairer;

        private readonly Action timedOut;

        private readonly UdpDiscoveryTransceiver transceiver;

        private bool enabled;

        private Timer timer;

        public UdpDiscoverer(
            string serviceName, Action<IPEndPoint, IPEndPoint> paired, Action timedOut, Action failed)
        {
            this.paired = paired;
            this.timedOut = timedOut;
            this.failed = failed;

            // A distinct id for this service instance (eg another game on another device)
            var id = Guid.NewGuid().ToString().Replace("-", string.Empty).ToLower();

            // Create the UDP socket used for pairing and port discovery
            transceiver = new UdpDiscoveryTransceiver();

            // Communicate port number for pairing
            var port = transceiver.LocalEndPoint.Port;

            // Have a "slave" service wait for the "master" request
            broadcaster = new UdpDiscoveryBroadcaster(id, serviceName, port, string.Empty, 250, OnBroadcasterFailed);

            // Have a "master" service listen for a "slave" request
            listener = new UdpDiscoveryListener(id, serviceName, OnListenerFailed);

            pairer = new Pairer(id, transceiver, OnPaired, OnPairerFailed);
        }

        public void Dispose()
        {
            enabled = false;

            timer.DisposeIfNotNull();
            pairer.Stop();

            broadcaster.Dispose();
            listener.Dispose();
            transceiver.Dispose();
        }

        public void Start(int timeout)
        {
            if (enabled)
            {
                return;
            }

            enabled = true;

            timer
                .DisposeIfNotNull();
            // Start takes seconds: Start(5) fires once after 5000 ms, since a period of -1
            // disables repeats.
            timer = new Timer(OnTimerFired, null, timeout * 1000, -1);

            // The transceiver is already receiving from construction, so its Start returns at once
            // then; after a pairing has stopped it, Start reopens it on the same port.
            transceiver.Start();
            broadcaster.Start();
            listener.Start();
            pairer.Start();

            listener.Discovered += OnDiscovered;
        }

        public void Stop()
        {
            if (!enabled)
            {
                return;
            }
            enabled = false;

            timer
                .DisposeIfNotNull();

            broadcaster.Stop();
            listener.Stop();
            pairer.Stop();
        }

        private void OnBroadcasterFailed(string reason)
        {
            if (!enabled)
            {
                return;
            }

            Y.Log("Broadcaster failed: " + reason);

            failed();
        }

        private void OnDiscovered(BroadcastData data)
        {
            if (!enabled)
            {
                return;
            }

            broadcaster.Stop();
            listener.Stop();

            pairer.SendRequest(data.RemoteEndPoint, data.RemoteId);
        }

        private void OnListenerFailed(string reason)
        {
            if (!enabled)
            {
                return;
            }

            // Only logged: failed is not called, and the attempt still ends through pairing or the
            // timer.
            Y.Log("Listener failed: " + reason);
        }

        private void OnPaired(IPEndPoint remoteEndPoint)
        {
            if (!enabled)
            {
                return;
            }

            timer.Dispose();
            transceiver.Stop();
            pairer.Stop();
            broadcaster.Stop();
            listener.Stop();

            // The transceiver socket is closed by now, but LocalEndPoint still holds the address
            // and the port that was advertised to the peer.
            paired(transceiver.LocalEndPoint, remoteEndPoint);
        }

        private void OnPairerFailed()
        {
            if (!enabled)
            {
                return;
            }

            broadcaster.Start();
            listener.Start();
        }

        private void OnTimerFired(object state)
        {
            // Runs on a timer thread; clearing enabled first makes callbacks that race with the
            // timeout return early. The transceiver is left running.
            enabled = false;
            timer.Dispose();

            broadcaster.Stop();
            listener.Stop();
            pairer.Stop();

            timedOut();
        }
    }
}
