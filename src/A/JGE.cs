/*
 * Polls the mediator for its hit rate like the averaging poller, but keeps an exponential moving
 * average instead of a sample list. FL starts the chain. Replies and timeouts schedule the next
 * request, every checkInterval-th one after slowDelay. RJ and EJ stop it by clearing isRunning.
 * Each reply and timeout is logged before the running check, so late callbacks after a stop still
 * log.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class JGE : PN, ZZ {

        // Fields (Private)

        private readonly ushort checkInterval;
        private readonly float slowDelay;
        private readonly JBB mediator;
        private int requestCount;
        private bool isRunning;
        /// <summary>
        /// Starts at 0 and climbs toward the reported rate rather than jumping to the first sample.
        /// </summary>
        private float smoothedHitRate;
        private SBB hitRateSource;

        // Constructors

        public JGE (TC context, JBB targetHitMediator, ushort checkRate, float hitRate) : base (context) {
            mediator = targetHitMediator;
            checkInterval = checkRate;
            slowDelay = hitRate;

            IL = new SBB (GetHitRate);
        }

        // Properties (Public)

        public SBB IL {
            get {
                return hitRateSource;
            }
            private set {
                hitRateSource = value;
            }
        }

        // Methods (Public)

        public void JL () {
            // Resets the average to zero, so it climbs from zero again rather than from the last
            // value.
            smoothedHitRate = 0f;
        }

        public void FL () {
            if (isRunning) {
                return;
            }

            isRunning = true;
            RequestHitRate ();
        }

        public void RJ () {
            isRunning = false;
        }

        // Methods (Private)

        private void RequestHitRate () {
            if (!isRunning) {
                return;
            }

            mediator.NC (OnHitRateRetrieved, OnTimedOut, null);
        }

        // Inherited from PN

        protected override void EJ () {
            isRunning = false;
        }

        // Methods (Private)

        private void OnHitRateRetrieved (PJF b) {
            TL.IB ("Retrieved: " + b.CB, new object[0]);

            if (!isRunning) {
                return;
            }

            // Moves one tenth of the way toward the new sample. From 0 with samples of 50, it goes
            // 5, then 9.5, then 13.55.
            smoothedHitRate += ((float)b.CB - smoothedHitRate) * 0.1f;
            ScheduleNext ();
        }

        private void OnTimedOut () {
            TL.IB ("Timed out", new object[0]);

            if (!isRunning) {
                return;
            }

            ScheduleNext ();
        }

        private void ScheduleNext () {
            var delay = 0.03f;
            // A checkInterval of 0 would make this modulo throw.
            if (++requestCount % checkInterval == 0) {
                delay = slowDelay;
            }

            NJ.AB (delay).BB (RequestHitRate);
        }

        // Explicit Interface

        TC ZZ.HL {
            get {
                return HL;
            }
        }
        bool ZZ.CJ {
            get {
                return CJ;
            }
        }

        // Methods (Private)

        private int GetHitRate () {
            // Truncates, so a smoothed value of 9.5 reports 9.
            return (int)smoothedHitRate;
        }

      
    }
}
