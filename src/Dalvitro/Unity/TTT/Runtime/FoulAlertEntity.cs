/*
 * Measures latency by pinging in a self-rescheduling loop and keeping an exponential moving
 * average of round-trip times, exposed truncated through Latency. Initiate starts the loop, each
 * reply or timeout schedules the next ping, and Stop or disposal ends it at the next callback.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FoulAlertEntity : ContextComponent, ILatencyMonitor
    {
        private readonly ushort TransmitFreq;
        private readonly float RateUpperBound;
        private readonly NetworkClient client;
        private int commandIndex;
        private bool isActive;
        /// <summary>
        /// True while a ping or delay is outstanding; Initiate checks it so that restarting before
        /// the old loop notices Stop does not start a second loop.
        /// </summary>
        private bool isLooping;
        private float averageY;

        public FoulAlertEntity(
            RootContext dm,
            NetworkClient client,
            ushort transmitFreq,
            float rateUpperBound) : base(dm)
        {
            this.client = client;
            TransmitFreq = transmitFreq;
            RateUpperBound = rateUpperBound;

            this.Latency = new ValueProvider(average);
        }

        public ValueProvider Latency { get; private set; }

        public void Reset()
        {
            // Restarts the average from 0, so Latency climbs back up over the next replies.
            this.averageY = 0.0f;
        }

        public void Initiate()
        {
            if (this.isActive)
            {
                return;
            }

            isActive = true;
            if (this.isLooping)
            {
                return;
            }

            this.isLooping = true;
            ProcessSummary();
        }

        public void Stop()
        {
            this.isActive = false;
        }

        private void ProcessSummary()
        {
            if (!this.isActive)
            {
                this.isLooping = false;
                return;
            }
            
            client.Ping(OnRetrieved, OnTimedOut, null);
        }

        protected override void OnDisposed()
        {
            this.isActive = false;
        }

        private void OnRetrieved(PingResult result)
        {
            Log.Debug("Retrieved: " + result.RoundTripMs);

            if (!this.isActive)
            {
                this.isLooping = false;
                return;
            }
            // Moves 10% of the way toward each new sample: starting from 0, two replies of 100
            // give 10 and then 19.
            this.averageY = this.averageY + (result.RoundTripMs - this.averageY) * 0.1f;
            
            RetrieveNext();
        }

        private void OnTimedOut()
        {
            Log.Debug("Timed out");

            if (!this.isActive)
            {
                this.isLooping = false;
                return;
            }

            RetrieveNext();
        }

        private void RetrieveNext()
        {
            float d = 0.03f;
            // Every TransmitFreq-th call waits RateUpperBound instead of 0.03; a TransmitFreq of 0
            // makes the modulo throw DivideByZeroException.
            if (++this.commandIndex % (int) this.TransmitFreq == 0)
                d = this.RateUpperBound;

            Delay.For(d).Then(new System.Action(ProcessSummary));
        }

        private int average()
        {
            // Truncates, so an average of 19.9 reports 19.
            return (int) this.averageY;
        }
    }
}
