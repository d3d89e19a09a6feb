/*
 * Calls a callback once a ball has been alive for Ttl seconds after Start, using a reusable timer
 * that can be paused and resumed. The default Ttl is 2 seconds. The started and paused flags turn
 * repeated or out-of-order calls into no-ops.
 */
using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse {
    public class BallTimeToLiveDetector : IDisposable {
        readonly ReusableTimer timer;
        readonly Action        onTimeout;
        bool paused;
        bool started;
        public float Ttl { get; set; }

        public BallTimeToLiveDetector(Action onTimeout) {
            this.onTimeout = onTimeout;
            timer          = new ReusableTimer();
            Ttl            = 2;
        }

        public void Dispose() { timer.DisposeIfNotNull(); }

        public void Pause() {
            if (!started || paused) {
                return;
            }
            paused = true;
            timer.Pause();
        }

        public void Resume() {
            if (!paused) {
                return;
            }
            paused = false;
            timer.Resume();
        }

        /// <summary>
        /// Ttl is read only here, so a change affects the next run. The callback clears started
        /// before calling onTimeout, which lets the handler call Start again.
        /// </summary>
        public void Start() {
            if (started) {
                return;
            }
            started = true;
            timer.Start(
                Ttl,
                () => {
                    started = false;
                    onTimeout();
                }
            );
        }

        /// <summary>
        /// Stop also clears paused, so a later Resume does nothing.
        /// </summary>
        public void Stop() {
            if (!started) {
                return;
            }
            started = false;
            paused = false;
            timer.Stop();
        }
    }
}
