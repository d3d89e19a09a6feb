/*
 * GKE manages one pending request made through a ZHF. XJ stamps the start time from WJF.AB, calls
 * JM, then asks the source with MC. The request ends either when the source raises KC, which
 * OnResponse handles, or when OI sees that 100 ms have passed. Both paths call MM and clear
 * requestedAt. Handlers added with CT fire once, and the outcome that happens first discards the
 * other list. LI unhooks from the source.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class GKE : PN {
        public GKE(TC owner, ZHF source) : base(owner)
        {
            requester = source;
            responseHandlers = new List<Action<JHF>>();
            timeoutHandlers = new List<Action>();
            source.KC += OnResponse;
        }
        public void XJ()
        {
            // While a request is pending, a further XJ is ignored, so MC is not sent twice.
            if (requestedAt != null)
                return;
            requestedAt = WJF.AB;
            JM();
            requester.MC();
        }
        private readonly ZHF requester;
        public void CT(Action<JHF> onResponse, Action onTimeout)
        {
            if (onResponse != null)
                responseHandlers.Add(onResponse);
            if (onTimeout != null)
                timeoutHandlers.Add(onTimeout);
        }
        public void DT(Action<JHF> onResponse, Action onTimeout)
        {
            responseHandlers.Remove(onResponse);
            timeoutHandlers.Remove(onTimeout);
        }
        private List<Action<JHF>> responseHandlers;
        private List<Action> timeoutHandlers;
        private void OnTimedOut()
        {
            MM();
            requestedAt = null;
            // The list is swapped out before its handlers run, so a handler that calls CT again
            // registers for the next request, not this one.
            List<Action> handlers = timeoutHandlers;
            timeoutHandlers = new List<Action>();
            responseHandlers.Clear();
            foreach (Action handler in handlers)
                handler();
            handlers.Clear();
        }
        void OnResponse(JHF response)
        {
            MM();
            requestedAt = null;
            List<Action<JHF>> handlers = responseHandlers;
            responseHandlers = new List<Action<JHF>>();
            timeoutHandlers.Clear();
            foreach (Action<JHF> handler in handlers)
                handler(response);
            handlers.Clear();
        }

        private DateTime? requestedAt;
        protected override void OI()
        {
            if (requestedAt == null)
                return;
            Double elapsed = (WJF.AB - requestedAt.Value).TotalMilliseconds;
            // For example, a request started 80 ms ago keeps waiting; at 100 ms or more,
            // OnTimedOut runs.
            if (elapsed < 100)
                return;
            OnTimedOut();
        }
        protected override void LI()
        {
            responseHandlers.Clear();
            timeoutHandlers.Clear();
            requester.KC -= OnResponse;
        }
    }
}
