/*
 * Guards a timed event's lifecycle with a four-state machine, so the subclass hooks run only on
 * allowed transitions. Begin moves Initialised to Playing, and Pause moves Playing or Resuming to
 * Paused. ResumeVisual moves Paused to Resuming, and Resume moves Resuming to Playing. Calls in
 * any other state are ignored, so Begin works only once and a full resume needs ResumeVisual
 * followed by Resume.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon
{
    using System;
    using System.Collections;
    using Extensions;
using Dalvitro.Unity.Extensions;

    public abstract class TimedEventPlayController : IDisposable
    {
        /// <summary>
        /// Starts as Initialised, the enum's first member and default value.
        /// </summary>
        private State state;

        public void Begin()
        {
            if (this.state != State.Initialised)
            {
                return;
            }

            this.OnBegin();
            this.state = State.Playing;
        }

        public void Dispose()
        {
            // Has no state check, so OnDispose runs on every call.
            this.OnDispose();
        }

        public void Pause(Action onComplete = null)
        {
            // Even an ignored pause still invokes onComplete, so callers can always rely on the
            // callback.
            if (this.state != State.Playing && this.state != State.Resuming)
            {
                onComplete.InvokeIfNotNull();
                return;
            }

            this.OnPause();
            this.state = State.Paused;

            onComplete.InvokeIfNotNull();
        }

        public IEnumerator PreCountdown(Action onComplete)
        {
            // No state check applies here, so this can run before Begin.
            yield return this.OnPreCountdown(onComplete).Asynchronously();
        }

        public void Resume()
        {
            if (this.state != State.Resuming)
            {
                return;
            }

            this.OnResume();
            this.state = State.Playing;
        }

        public void ResumeVisual()
        {
            if (this.state != State.Paused)
            {
                return;
            }

            this.OnResumeVisual();
            this.state = State.Resuming;
        }

        protected abstract void OnBegin();

        protected abstract void OnDispose();

        protected abstract void OnPause();

        protected abstract void OnResume();

        protected abstract void OnResumeVisual();

        protected virtual IEnumerator OnPreCountdown(Action onComplete)
        {
            // By default there is no pre-countdown work, and the callback fires immediately.
            onComplete();
            yield break;
        }
        
        private enum State
        {
            Initialised,
            Playing,
            Paused,
            Resuming
        }
    }
}
