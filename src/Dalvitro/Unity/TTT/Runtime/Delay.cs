/*
 * Schedules actions on the Unity frame loop: after a number of seconds, at end of frame, after the
 * next fixed step, or on the next update. For returns a builder whose Then takes the first action
 * and returns a CallChain. Each WaitFor(...).Then(...) on that chain adds one more timed link, so
 * calls read Delay.For(1f).Then(a).WaitFor(2f).Then(b). A link's timer begins only once the link
 * before it has run its action, so delays add up: b above runs about three seconds after the call.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class Delay
    {
        /// <summary>
        /// Nothing is scheduled until Then is called on the result.
        /// </summary>
        public static IThen For(float timeout)
        {
            return new DelayedCall(timeout);
        }

        public static void ForEndOfFrame(Action action)
        {
            Coroutines.Run(AfterEndOfFrame(action));
        }

        public static void ForFixedUpdate(Action action)
        {
            Coroutines.Run(AfterFixedUpdate(action));
        }

        /// <summary>
        /// Unlike the two coroutine helpers, this goes through the runtime's one-time update event
        /// rather than a coroutine.
        /// </summary>
        public static void ForNextUpdate(Action action)
        {
            RuntimeContext.Eventing.OneTimeUpdate(action);
        }

        private static IEnumerator AfterEndOfFrame(Action action)
        {
            yield return new WaitForEndOfFrame();
            action();
        }

        private static IEnumerator AfterFixedUpdate(Action action)
        {
            yield return new WaitForFixedUpdate();
            action();
        }

        #region Timeout

        /// <summary>
        /// A link after the first; its own timer starts only when the preceding chain calls Start.
        /// </summary>
        private sealed class TimeoutCall : IDelayedThen
        {
            private readonly float timeout;
            private Action action;
            private CallChain chain;

            public TimeoutCall(float timeout)
            {
                this.timeout = timeout;
            }

            /// <summary>
            /// Stores the action and hands back a fresh chain for the next link; calling Then again
            /// replaces both.
            /// </summary>
            public IWaitAnother Then(Action action)
            {
                this.action = action;
                chain = new CallChain();
                return chain;
            }

            /// <summary>
            /// Runs the stored action after the wait, then starts whichever link was attached to
            /// this link's chain, if any.
            /// </summary>
            public void Start()
            {
                Action call = delegate
                {
                    action();
                    chain.Run();
                };
                Coroutines.Run(Wait(call));
            }

            private IEnumerator Wait(Action call)
            {
                yield return new WaitForSeconds(timeout);
                call();
            }
        }

        #endregion

        #region Nested type: DelayedCall

        private sealed class DelayedCall : IThen
        {
            private readonly float timeout;

            public DelayedCall(float timeout)
            {
                this.timeout = timeout;
            }

            public IWaitAnother Then(Action action)
            {
                // The chain is returned before any timer fires, so links the caller adds to it are
                // in place by the time call runs it.
                var chain = new CallChain();
                Action call = delegate
                {
                    Delegates.InvokeIfNotNull(action);
                    chain.Run();
                };

                // With exactly zero seconds the action runs at once, during this call, and the next
                // link starts on the next update, once the rest of the chain is built.
                if (timeout == 0f)
                {
                    Delegates.InvokeIfNotNull(action);
                    ForNextUpdate(chain.Run);
                }
                else
                    Coroutines.Run(Wait(call));
                return chain;
            }

            private IEnumerator Wait(Action call)
            {
                yield return new WaitForSeconds(timeout);
                call();
            }
        }

        #endregion

        /// <summary>
        /// Holds at most one following link; a second WaitFor on the same chain replaces the first,
        /// so only the last one runs.
        /// </summary>
        private sealed class CallChain : IWaitAnother
        {
            private TimeoutCall next;

            public IDelayedThen WaitFor(float timeout)
            {
                next = new TimeoutCall(timeout);
                return next;
            }

            /// <summary>
            /// A chain with no WaitFor added ends here.
            /// </summary>
            public void Run()
            {
                if (next == null) return;

                next.Start();
            }
        }

        #region API definitions

        public interface IDelayedThen
        {
            IWaitAnother Then(Action action);
        }

        public interface IThen
        {
            IWaitAnother Then(Action action);
        }

        public interface IWaitAnother
        {
            IDelayedThen WaitFor(float timeout);
        }

        #endregion
    }
}
