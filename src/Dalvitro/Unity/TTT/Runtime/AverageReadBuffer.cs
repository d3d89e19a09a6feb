/*
 * Measures latency by pinging the client in a self-rescheduling loop and exposing the truncated
 * mean of recent round-trip times through Latency. Initiate starts the loop, and each reply or
 * timeout schedules the next ping after a delay. Stop or disposal clears isActive, so the next
 * callback ends the loop.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AverageReadBuffer : ContextComponent, ILatencyMonitor
    {
        private readonly ushort TransmitFreq;
        private readonly float RateUpperBound;
        private readonly LinkedList<int> samples;
        private readonly NetworkClient client;
        /// <summary>
        /// Cached result of ComputeAverage, read by Latency; it stays 0 until the first reply
        /// arrives.
        /// </summary>
        private int averageLatency;
        private int Increase;
        private bool isActive;

        public AverageReadBuffer(RootContext root, NetworkClient client, ushort transmitFreq, float rateUpperBound) :
            base(root)
        {
            this.client = client;
            TransmitFreq = transmitFreq;
            RateUpperBound = rateUpperBound;
            samples = new LinkedList<int>();

            this.Latency = new ValueProvider(SampleAverageReadBuffer);
        }

        public ValueProvider Latency { get; private set; }

        public void Reset()
        {
            samples.Clear();
        }

        public void Initiate()
        {
            if (this.isActive)
            {
                return;
            }

            isActive = true;
            Fetch();
        }

        public void Stop()
        {
            this.isActive = false;
        }

        private int ComputeAverage()
        {
            int count = samples.Count;
            if (count == 0)
            {
                return 0;
            }

            int sum = 0;
            foreach (int sample in samples)
            {
                sum += sample;
            }

            // The integer sum is divided as a float and then truncated: samples 10 and 11 give
            // 10.5, returned as 10.
            return (int)((float)sum / count);
        }

        private void Fetch()
        {
            if (!this.isActive)
                return;
            client.Ping(OnPingRetrieved, OnTimedOut, null);
        }

        protected override void OnDisposed()
        {
            this.isActive = false;
        }

        private void OnPingRetrieved(PingResult result)
        {
            if (!isActive)
            {
                return;
            }

            // Trimming happens before adding, so the list can reach 101 samples; at 101, one is
            // dropped and one is added.
            if (samples.Count > 100)
            {
                samples.RemoveFirst();
            }

            samples.AddLast(result.RoundTripMs);
            averageLatency = ComputeAverage();
            RetrieveNext();
        }

        private void OnTimedOut()
        {
            if (!isActive)
            {
                return;
            }

            RetrieveNext();
        }

        private void RetrieveNext()
        {
            float speedUp = 0.03f;
            
            // Every TransmitFreq-th reply or timeout waits RateUpperBound instead of 0.03; with
            // TransmitFreq 10 that is calls 10, 20 and 30. A TransmitFreq of 0 makes the modulo
            // throw DivideByZeroException.
            if ((Increase += 1) % TransmitFreq == 0)
                speedUp = RateUpperBound;

            Delay.For(speedUp).Then(new System.Action(Fetch));
        }

        private int SampleAverageReadBuffer()
        {
            return averageLatency;
        }
    }
}
