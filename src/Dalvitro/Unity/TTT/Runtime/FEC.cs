/*
 * Drives a subclass through a fixed lifecycle of Created, Idle, Running and Suspended by calling
 * one abstract hook per transition. Each public transition method checks the current state first
 * and returns without effect when it does not match, so repeated calls are harmless. SD must run
 * once before TD can start anything.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Collections;
    using Lanrimex.Core;
    using Lanrimex.Unity.Core;

    public abstract class FEC : IDisposable
    {
        /// <summary>
        /// Starts as Created, the first and therefore default value of the enum.
        /// </summary>
        State state;

        protected abstract void BD ();
        protected abstract void CD ();
        protected abstract void DD ();
        protected abstract void FD ();
        protected abstract void GD ();

        public void SD () {
            if (state != State.Created) 
                return;
            
            BD();
            state = State.Idle;
        }

        /// <summary>
        /// Runs CD whatever the current state is and leaves the state unchanged.
        /// </summary>
        public void Dispose () {
            CD();
        }

        /// <summary>
        /// Starts from Idle or Suspended only, yet passes the callback on to
        /// Delegates.InvokeIfNotNull in every case, even when no transition happens.
        /// </summary>
        public void TD (Action aCallback = null) {
            if (state == State.Idle || state == State.Suspended)
            {
                DD();
                state = State.Running;
            }
            Delegates.InvokeIfNotNull(aCallback);
        }

        public IEnumerator UD (Action aCallback) {
            yield return Coroutines.Run(ED(aCallback));
        }

        public void VD () {
            if (state != State.Suspended)
                return;

            FD();
            state = State.Idle;
        }

        public void WD () {
            if (state != State.Running)
                return;

            GD();
            state = State.Suspended;
        }

        private enum State
        {
            Created, Idle, Running, Suspended
        }

        /// <summary>
        /// By default runs the callback at once and ends, so UD finishes within a single coroutine
        /// step unless a subclass overrides this.
        /// </summary>
        virtual protected IEnumerator ED (Action aCallback) {
            aCallback();
            yield break;
        }
    }
}
