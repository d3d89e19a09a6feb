/*
 * Runs a UdpDiscoverer and holds back its paired, timed-out and failed callbacks, which can come
 * from a timer thread, until Marshall is called. Each callback from the inner discoverer only adds
 * a NetworkEvent to the sink; Marshall reads and clears the sink and calls the caller's matching
 * delegate. Start, Stop and Dispose go straight to the inner discoverer.
 */
namespace Lanrimex.Core.Networking
{
    using System;
    using System.Net;

    public class ThreadMarshalledUdpDiscoverer : IUdpDiscoverer, IDisposable, IThreadMarshaller
    {
        private readonly UdpDiscoverer discoverer;

        private readonly Action failed;

        private readonly Action<IPEndPoint, IPEndPoint> paired;

        private readonly EventSink<NetworkEvent> sink;

        private readonly Action timedOut;

        public ThreadMarshalledUdpDiscoverer(
            string serviceName, Action<IPEndPoint, IPEndPoint> paired, Action timedOut, Action failed)
        {
            this.paired = paired;
            this.timedOut = timedOut;
            this.failed = failed;

            // The inner discoverer gets this class's own handlers, so the delegates passed in are
            // only ever invoked from Marshall.
            discoverer = new UdpDiscoverer(serviceName, OnPaired, OnTimedOut, OnFailed);
            sink = new EventSink<NetworkEvent>();
        }

        public void Dispose()
        {
            discoverer.Dispose();
        }

        public void Marshall()
        {
            foreach (var networkEvent in sink.ReadAndClear())
            {
                var eventType = networkEvent.GetType();

                // An event of any other type is dropped without a call.
                if (eventType == typeof(DiscoveryFailed))
                {
                    failed();
                }
                else if (eventType == typeof(DiscoveryTimedOut))
                {
                    timedOut();
                }
                else if (eventType == typeof(Paired))
                {
                    var pair = (Paired)networkEvent;
                    paired(pair.LocalEndPoint, pair.RemoteEndPoint);
                }
            }
        }

        public void Start(int timeout)
        {
            discoverer.Start(timeout);
        }

        public void Stop()
        {
            discoverer.Stop();
        }

        private void OnFailed()
        {
            sink.Add(new DiscoveryFailed());
        }

        private void OnPaired(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint)
        {
            sink.Add(new Paired(localEndPoint, remoteEndPoint));
        }

        private void OnTimedOut()
        {
            sink.Add(new DiscoveryTimedOut());
        }
    }
}
