/*
 * Starts a load, polls it every frame until it reports done, then calls the supplied action and
 * records the load time in milliseconds to analytics. Start and Stop check the watching flag, so a
 * repeated call does nothing. Dispose unsubscribes and stops the timer without calling the action.
 */
using System;
using System.Diagnostics;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LoadCompletionWatcher : IDisposable
    {
        private readonly Action onLoaded;
        private LoadOperation loadOperation;
        private bool isWatching;
        private Stopwatch stopwatch;

        public LoadCompletionWatcher(Action onLoaded)
        {
            this.onLoaded = onLoaded;
        }

        public void Dispose()
        {
            App.Dispatcher.Updated -= OnUpdate;
            if (stopwatch != null)
                stopwatch.Stop();
        }

        public void Start()
        {
            if (isWatching)
                return;

            isWatching = true;
            stopwatch = Stopwatch.StartNew();
            loadOperation = Loader.Begin();
            App.Dispatcher.Updated += OnUpdate;
        }

        public void Stop()
        {
            if (!isWatching)
                return;

            isWatching = false;
            App.Dispatcher.Updated -= OnUpdate;
        }

        private void OnUpdate()
        {
            if (!loadOperation.IsDone)
                return;

            // Stop runs before the action, so the update handler is already unsubscribed if the
            // action throws.
            Stop();
            onLoaded.Invoke();

            if (stopwatch == null)
                return;

            stopwatch.Stop();
            var elapsedMilliseconds = (uint)stopwatch.ElapsedMilliseconds;
            Analytics.Current.LoadDuration.Track(elapsedMilliseconds);
        }
    }
}
