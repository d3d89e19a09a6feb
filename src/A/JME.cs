/*
 * Tracks one outstanding request made through an FKF source. FL starts it and records the time,
 * and the first of a KC response or a 100 ms timeout checked in HJ ends it. Callbacks registered
 * with MV run once for the matching outcome and are then dropped together with the other list. EJ
 * unsubscribes from the source.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using System.Collections.Generic;

namespace A {
    public sealed class JME : PN {
        private static int counter;
        private readonly Dalvitro.Unity.TTT.Runtime.FKF source;
        private List<Action<PJF>> responseCallbacks;
        private List<Action> timeoutCallbacks;
        private DateTime? requestTime;
        public JME(Dalvitro.Unity.TTT.Runtime.TC scope, Dalvitro.Unity.TTT.Runtime.FKF source): base(scope) {
            this.source = source;
            responseCallbacks = new List<Action<PJF>>();
            timeoutCallbacks = new List<Action>();
            source.KC += new Action<PJF>(OnResponse);
        }
        /// <summary>
        /// A second call while a request is pending does nothing, so at most one MC is outstanding
        /// at a time.
        /// </summary>
        public void FL() {
            bool pending = requestTime.HasValue;
            if (pending) {
                return;
            }
            requestTime = Dalvitro.Unity.TTT.Runtime.CMF.AB;
            base.XN();
            source.MC();
        }
        public void MV(Action<PJF> onResponse, Action onTimeout) {
            if (onResponse != null) {
                responseCallbacks.Add(onResponse);
            }
            if (onTimeout != null) {
                timeoutCallbacks.Add(onTimeout);
            }
        }
        /// <summary>
        /// List.Remove returns false for a callback that is not present, so removing unknown or
        /// null entries has no effect.
        /// </summary>
        public void NV(Action<PJF> onResponse, Action onTimeout) {
            responseCallbacks.Remove(onResponse);
            timeoutCallbacks.Remove(onTimeout);
        }
        private void OnTimeout() {
            base.AO();
            requestTime = null;
            // The list is swapped out before the callbacks are invoked. A callback that calls MV
            // registers into the new list for the next request instead of changing the list being
            // iterated.
            List<Action> callbacks = timeoutCallbacks;
            timeoutCallbacks = new List<Action>();
            responseCallbacks.Clear();
            foreach (Action callback in callbacks) {
                callback();
            }
            callbacks.Clear();
        }
        /// <summary>
        /// Runs on every KC event, even if FL has not started a request. Any response callback is
        /// fired once and all pending timeout callbacks are discarded.
        /// </summary>
        private void OnResponse(PJF response) {
            base.AO();
            requestTime = null;
            List<Action<PJF>> callbacks = responseCallbacks;
            responseCallbacks = new List<Action<PJF>>();
            timeoutCallbacks.Clear();
            foreach (Action<PJF> callback in callbacks) {
                callback(response);
            }
            callbacks.Clear();
        }
        /// <summary>
        /// Does nothing until FL sets requestTime. Once 100 ms or more have passed, for example 120
        /// ms, the timeout path runs and clears requestTime.
        /// </summary>
        protected override void HJ() {
            if (!requestTime.HasValue) {
                return;
            }
            double elapsed = (Dalvitro.Unity.TTT.Runtime.CMF.AB - requestTime.Value).TotalMilliseconds;
            if (elapsed < 100.0) {
                return;
            }
            OnTimeout();
        }
        protected override void EJ() {
            responseCallbacks.Clear();
            timeoutCallbacks.Clear();
            source.KC -= new Action<PJF>(OnResponse);
        }
    }
}
