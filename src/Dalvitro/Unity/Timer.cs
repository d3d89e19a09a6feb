/*
 * Counts frame time toward a delay by subscribing OnUpdate to Context.Eventing.Update while
 * running, and calls the callback once when Elapsed exceeds the delay. Pause freezes counting but
 * stays subscribed. Stop and Dispose unsubscribe, and Dispose also drops the callback. The
 * subscribed flag keeps adding and removing the handler paired.
 */
using System;
using System.Diagnostics;
using Dalvitro.Unity.Extensions;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Dalvitro.Unity
{
    public class Timer : IDisposable
    {
        private readonly float delayInSeconds;

        private Action callback;

        private bool paused;

        private bool running;

        private bool subscribed;

        public Timer(float delayInSeconds, Action<Timer> callback)
            : this(delayInSeconds)
        {
            // Wraps the callback so it receives this timer, which lets TimerGroup identify which
            // timer fired.
            this.callback = () => callback(this);
        }

        public Timer(float delayInSeconds, Action callback)
            : this(delayInSeconds)
        {
            this.callback = callback;
        }

        private Timer(float delayInSeconds)
        {
            this.delayInSeconds = delayInSeconds;

            subscribed = false;

            running = false;

            Id = Guid.NewGuid();
        }

        public float Elapsed { get; private set; }

        public Guid Id { get; private set; }

        public float Remaining
        {
            get { return (delayInSeconds - Elapsed).Floor(0f); }
        }

        public void Dispose()
        {
            Unsubscribe();
            callback = null;
        }

        public void Pause()
        {
            paused = true;
        }

        public void Resume()
        {
            paused = false;
        }

        public Timer Start()
        {
            if (running)
            {
                // Running clears only on Stop or on firing, so a paused timer cannot be restarted.
                throw new InvalidOperationException("The timer is already running.");
            }

            running = true;

            paused = false;

            // Starting below zero cancels the first OnUpdate; with 0.25 s frames and a 0.5 s
            // delay, Elapsed goes 0, 0.25, 0.5, 0.75 and fires on the fourth tick, since the test
            // is strictly greater.
            Elapsed = -Time.deltaTime;

            Subscribe();

            return this;
        }

        public void Stop()
        {
            running = false;
            Unsubscribe();
        }

        private void OnUpdate()
        {
            if (paused)
            {
                return;
            }

            Elapsed += Time.deltaTime;
            if (Elapsed > delayInSeconds)
            {
                // Clearing running and unsubscribing before invoking lets the callback call Start
                // on this timer again.
                running = false;
                Unsubscribe();

                callback.InvokeIfNotNull();
            }
        }

        private void Subscribe()
        {
            if (subscribed) return;
            subscribed = true;
            Context.Eventing.Update += OnUpdate;
        }

        private void Unsubscribe()
        {
            if (!subscribed) return;
            subscribed = false;
            Context.Eventing.Update -= OnUpdate;
        }
    }
}
