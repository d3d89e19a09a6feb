/*
 * ZME wraps one request on the connection given to the base class. CM records the start time and
 * calls base.UO and releaser.MC. CK compares the elapsed time with the limit on each call.
 * Whichever comes first, a result raised through releaser.KC or the timeout, calls base.XO, clears
 * the start time and fires one listener list while emptying the other.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Queue that sends a request and notifies listeners of its result, or of failure after 100 ms.
    /// </summary>
    public sealed class ZME : EN
    {
        private static int counter;
        private readonly PXF releaser;
        private System.Collections.Generic.List <Action <ZWF>> successListeners;
        private System.Collections.Generic.List <Action> failureListeners;
        private DateTime? requestTime;
        
        public ZME (RC connection, PXF releaser)
            : base(connection)
        {
            this.releaser = releaser;
            successListeners = new System.Collections.Generic.List <Action <ZWF>> ();
            failureListeners = new System.Collections.Generic.List <Action> ();

            releaser.KC += OnResult;
        }

        public void CM()
        {
            // A request already in flight makes CM return, so a second call neither restarts the
            // clock nor sends again.
            if (requestTime.HasValue) {
                return;
            }

            requestTime = MZF.AB;
            base.UO ();
            releaser.MC ();
        }
        
        public void YW (Action <ZWF> onSuccess, Action onFailure)
        {
            // Null callbacks are skipped. The same callback added twice runs twice, and ZW removes
            // only one copy per call.
            if (onSuccess != null)
                successListeners.Add (onSuccess);
            if (onFailure != null)
                failureListeners.Add (onFailure);
        }
        
        public void ZW (Action <ZWF> onSuccess, Action onFailure)
        {
            successListeners.Remove (onSuccess);
            failureListeners.Remove (onFailure);
        }

        void OnTimeout ()
        {
            base.XO ();
            requestTime = null;

            // The list is swapped out before any callback runs, as in OnResult. Callbacks that
            // register again during the loop go into the fresh list for the next request instead
            // of being called now.
            var fail = failureListeners;
            failureListeners = new System.Collections.Generic.List <Action> ();

            successListeners.Clear ();
            
            foreach (var onFail in fail) {
                onFail ();
            }
            fail.Clear ();
        }

        void OnResult (ZWF message)
        {
            base.XO ();
            requestTime = null;
            
            var listeners = successListeners;
            successListeners = new System.Collections.Generic.List <Action <ZWF>> ();
            
            failureListeners.Clear ();
            
            foreach (var onSuccess in listeners) {
                onSuccess (message);
            }
            listeners.Clear ();
        }

        protected override void CK ()
        {
            if (!requestTime.HasValue) {
                return;
            }
            var timedifference = (MZF.AB - requestTime.Value).TotalMilliseconds;
            // The limit is inclusive. A request started at 0 ms is still pending at a check at 99
            // ms and times out at a check at 100 ms or later.
            if (timedifference < 100) {
                return;
            }
            OnTimeout ();
        }

        protected override void ZJ ()
        {
            successListeners.Clear ();
            failureListeners.Clear ();
            releaser.KC -= OnResult;
        }
    }
}
