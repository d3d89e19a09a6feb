/*
 * Polls the mediator for its hit rate and keeps a running average of recent samples. FL starts the
 * chain. Each reply or timeout schedules the next request through NJ, after either a short delay
 * or slowDelay. RJ and EJ stop the chain only by clearing isRunning, so pending callbacks see the
 * flag and drop out. IL exposes the latest average as an SBB.
 */
using System.Collections.Generic;

using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class IGE : PN, ZZ {

        // Fields (Private)

        private readonly ushort checkInterval;
        private readonly float slowDelay;
        /// <summary>
        /// The oldest sample is dropped once there are more than 100, so at most 101 are kept.
        /// </summary>
        private readonly LinkedList<int> hitRates;
        private readonly JBB mediator;
        /// <summary>
        /// Cached result of ComputeAverage. It is refreshed only when a reply arrives.
        /// </summary>
        private int averageHitRate;
        private int requestCount;
        private bool isRunning;
        private SBB hitRateSource;

        // Constructors

        public IGE (TC context, JBB targetHitMediator, ushort checkRate, float hitRate) : base (context) {
            mediator = targetHitMediator;
            checkInterval = checkRate;
            slowDelay = hitRate;

            hitRates = new LinkedList<int> ();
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
            // Clears the samples but not averageHitRate. GetHitRate keeps returning the old
            // average until the next reply.
            hitRates.Clear ();
        }

        public void FL () {
            // Guards against starting a second request chain while one is active.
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

        private int ComputeAverage () {
            var count = hitRates.Count;
            if (count == 0) {
                return 0;
            }

            var value = 0;
            BK.AB (hitRates, a => value += a);

            // Truncates toward zero. For example, samples 10, 20 and 25 sum to 55, and 55 / 3 =
            // 18.33 becomes 18.
            return (int)((float)value / (float)count);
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
            if (!isRunning) {
                return;
            }

            // Checked before adding: at 101 samples, one is removed and one added, so the count
            // stays at 101.
            if (hitRates.Count > 100) {
                hitRates.RemoveFirst ();
            }

            hitRates.AddLast (b.CB);
            averageHitRate = ComputeAverage ();
            ScheduleNext ();
        }

        private void OnTimedOut () {
            if (!isRunning) {
                return;
            }

            // A timeout adds no sample but still keeps polling.
            ScheduleNext ();
        }

        private void ScheduleNext () {
            var delay = 0.03f;
            // For example, with checkInterval 10, requests 10, 20, 30 and so on wait slowDelay and
            // all others wait 0.03.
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
            return averageHitRate;
        }
    }
}
