/*
 * Holds at most one Timer at a time. Start replaces any current timer with a fresh one, Stop
 * disposes it and forgets it, and Pause and Resume do nothing while no timer exists.
 */
using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity
{
    public class ReusableTimer : IDisposable
    {
        private Timer timer;

        public void Dispose()
        {
            timer.DisposeIfNotNull();
        }

        public void Pause()
        {
            if (null != timer)
            {
                timer.Pause();
            }
        }

        public void Resume()
        {
            if (null != timer)
            {
                timer.Resume();
            }
        }

        public void Start(float delay, Action callback)
        {
            // Disposing first unsubscribes the previous timer and drops its callback, so it cannot
            // fire after a restart.
            timer.DisposeIfNotNull();
            timer = new Timer(delay, callback);
            timer.Start();
        }

        public void Stop()
        {
            timer.DisposeIfNotNull();
            timer = null;
        }
    }
}
