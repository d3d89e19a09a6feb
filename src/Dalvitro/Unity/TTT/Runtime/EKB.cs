using System;
using System.Diagnostics;
using Dalvitro.Unity.TTT.Serializer;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary> Listens to serial out and performs a callback when the serial flow ends. </summary>
    public sealed class EKB : IDisposable
    {
        #region Implementation

        /// <summary>
        /// Invoked once per listening session, on the first end of the flow that passes the check.
        /// </summary>
        private readonly Action callback;
        private SB              notifier;
        private bool            isListening;
        private Stopwatch       sw;

        /// <summary> Constructor. </summary>
        /// <param name="onStop"> Action that should be performed when the serial flow ends. </param>
        public EKB(Action onStop)
        {
            callback = onStop;
        }

        public void Dispose()
        {
            // Unsubscribes even when not listening, so Dispose is allowed at any time.
            BD.AD.JC -= OnSerialFlowEnded;
            if (sw != null) sw.Stop();
        }

        /// <summary> Starts listening to Serial Input messages. </summary>
        public void EB()
        {
            // A second start is ignored, so the handler is never subscribed twice and the timer is
            // not restarted.
            if (isListening) return;

            isListening = true;
            sw = Stopwatch.StartNew();

            notifier = OI.AB();
            BD.AD.JC += OnSerialFlowEnded;
        }

        /// <summary> Stops listening to Serial Input Messages. </summary>
        public void FB()
        {
            if (!isListening) return;

            isListening = false;
            BD.AD.JC -= OnSerialFlowEnded;
        }

        /// <summary> Action to take when the serial flow ends. </summary>
        private void OnSerialFlowEnded()
        {
            // Ends of the flow are ignored until the notifier reports ready; listening goes on.
            if (!notifier.IB) return;

            // Stops listening before the callback, so a new start made inside the callback is not
            // undone.
            FB();

            callback();

            if (sw == null) return;
            sw.Stop();
            // Elapsed milliseconds are cast to uint before they are reported.
            var ss = (uint)sw.ElapsedMilliseconds;
            LHB.IHB.CHB.BB(ss);
        }

        #endregion
    }
}
