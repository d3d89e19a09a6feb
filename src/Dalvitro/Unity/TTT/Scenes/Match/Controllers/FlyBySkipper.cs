using System;
using System.Diagnostics;
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.TTT.Scenes.Match.Views;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    /// <summary>
    /// Watches input once per update while started and calls skipRequested on the first detection.
    /// </summary>
    public class FlyBySkipper : IDisposable
    {
        private readonly Action skipRequested;

        private IInput input;
        private bool started;
        private Stopwatch stopWatch;

        public FlyBySkipper(Action skipRequested)
        {
            this.skipRequested = skipRequested;
        }

        public void Dispose()
        {
            // Unsubscribes even when not started; removing a delegate that was never added changes
            // nothing.
            Context.Eventing.Update -= OnUpdate;

            if (stopWatch != null)
                stopWatch.Stop();
        }

        public void Start()
        {
            // Without this guard, a second Start would add OnUpdate twice and restart the
            // stopwatch.
            if (started)
                return;

            started = true;

            stopWatch = Stopwatch.StartNew();

            // Input is created before the handler is added, so OnUpdate never sees it unset.
            input = InputFactory.Create();
            Context.Eventing.Update += OnUpdate;
        }

        public void Stop()
        {
            if (!started)
                return;

            started = false;
            Context.Eventing.Update -= OnUpdate;
        }

        private void OnUpdate()
        {
            if (!input.Detected)
                return;

            // Because started is already false, a skipRequested callback that calls Start again
            // re-arms the skipper.
            Stop(); // only one skip please
            skipRequested();

            if (stopWatch == null)
                return;

            stopWatch.Stop();
            var elapsedMilliseconds = stopWatch.ElapsedMilliseconds;
        }
    }
}
