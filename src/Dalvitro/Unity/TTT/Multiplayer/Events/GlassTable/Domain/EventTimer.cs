/*
 * Counts down Duration milliseconds from Start and hands the remaining time to onUpdate on each
 * update, stopping itself once it reads zero. The running flag makes repeated Start or Stop calls
 * do nothing.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    using System;
    using Lanrimex.Core;
    using Lanrimex.Core.Extensions;

    public class EventTimer : YObject
    {
        private readonly Action<int> onUpdate;
        private bool running;
        private DateTime startTime;

        public EventTimer(IDisposer disposer, Action<int> onUpdate) : base(disposer)
        {
            this.onUpdate = onUpdate;
        }

        public int Duration { get; set; }

        public int TimeRemaining
        {
            get
            {
                var now = UtcClock.Now;
                // Example: Duration 60000 with 1500.7 ms elapsed gives 58499.3, which the int cast
                // truncates to 58499 before Floor.
                return ((int)(Duration - (now - startTime).TotalMilliseconds)).Floor();
            }
        }

        public void Start()
        {
            if (running) return;
            running = true;
            startTime = UtcClock.Now;
            SubscribeToUpdate();
        }

        public void Stop()
        {
            if (!running) return;
            running = false;
            UnsubscribeFromUpdate();
        }

        protected override void OnUpdate()
        {
            // Stop runs before the callback, so onUpdate still receives the final 0, which
            // GlassTableController uses to detect expiry.
            if (TimeRemaining == 0) Stop();
            onUpdate(TimeRemaining);
        }
    }
}
