/*
 * Runs one float tween at a time on a private EmptyInstance named after the optional suffix,
 * passing each value to the caller's callback. A running flag rejects overlapping Interpolate
 * calls; Stop clears it, and so does completion of the tween. Dispose stops the tween before
 * releasing the instance.
 */
using System;

using UnityEngine;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.Maths
{
    public class ValueInterpolator : IValueInterpolator
    {
        private readonly EmptyInstance instance;
        private readonly string name;
        private bool running;

        public ValueInterpolator(string nameSuffix = null)
        {
            // A null or empty suffix leaves the bare prefix as the name; the suffix "x" gives
            // "ValueInterpolator_x".
            name = "ValueInterpolator";
            
            if (!nameSuffix.IsNullOrEmpty())
            {
                name = name + "_" + nameSuffix;
            }
            
            instance = new EmptyInstance(name);
        }

        public void Dispose()
        {
            Stop();
            instance.DisposeIfNotNull();
        }

        public void Interpolate(float time, float from, float to, 
            Action<float> onUpdate, 
            Action onComplete = null, 
            float delay = 0)
        {
            if (running)
            {
                throw new InvalidOperationException("Interpolation underway - {0} is busy.".Fill(name));
            }

            running = true;

            instance.ValueTo(from, to, delay: delay, time: time, onUpdate: (i, v) =>
            {
                onUpdate(v);
            }, onComplete: () =>
            {
                // The flag is cleared before the caller's callback runs, so that callback can
                // start the next interpolation without hitting the busy check.
                running = false;
                onComplete.SimpleInvokeIfNotNull();
            });
        }

        public void Stop()
        {
            running = false;

            if (instance.StillExists)
            {
                instance.StopAllTweens(true);
            }
        }
    }
}
