/*
 * While started, samples getPosition every period seconds into a ring of length slots, driven by
 * Context.Eventing.Update. GetOldestPosition then returns roughly the value from length periods
 * ago. The constructor and Start reset every slot to null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity
{
    public class ValueTracker<T> : IDisposable where T : struct
    {
        private readonly int length;

        private readonly List<T?> list;

        private readonly float period;

        private Func<T> getPosition;

        private int index;

        private bool started;

        private float elapsed;

        public ValueTracker(float period, int length, Func<T> getPosition)
        {
            this.period = period;
            this.length = length;
            this.getPosition = getPosition;
            list = new List<T?>(length);
            index = 0;
            InitialiseTheList();
        }

        public T GetOldestPosition()
        {
            var target = index;
            if (index >= length) target = 0;

            var value = list[target];

            // Index is the next slot to write, which holds the oldest sample once the ring has
            // wrapped. Before that it is null, and slot 0, the first sample, is used instead; with
            // no samples, getPosition is called directly. For example, with length 3 after two
            // samples, slot 2 is null, so slot 0 is returned.
            return value ?? (list[0] ?? getPosition());
        }

        public void Dispose()
        {
            Stop();
            getPosition = null;
        }

        public void Start()
        {
            if (started) return;

            started = true;
            index = 0;
            InitialiseTheList();

            elapsed = -Time.deltaTime;
            Context.Eventing.Update += OnUpate;
        }

        public void Stop()
        {
            started = false;
            Context.Eventing.Update -= OnUpate;
        }

        private void OnUpate()
        {
            if (!started) return;

            elapsed += Time.deltaTime;
            if (elapsed < period) return;
            // Resetting to 0 drops any overshoot, so samples are at least period apart.
            elapsed = 0;

            if (index >= length) index = 0;

            list[index++] = getPosition();
        }

        private void InitialiseTheList()
        {
            list.Clear();
            for (var i = 0; i < length; ++i) list.Add(null);
        }
    }
}
