/*
 * Schedules garbage collection on a single ReusableTimer. Each scheduling call disposes the timer
 * before starting it again, so only the latest request stays active; a full clean also unloads
 * unused Unity assets, while a minor clean only runs GC.Collect.
 */
using System;
using System.Diagnostics;
using Dalvitro.Unity.Extensions;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Dalvitro.Unity.TTT
{
    public class MemoryCleaner : IDisposable
    {
        readonly string name;
        readonly ReusableTimer timer;

        public MemoryCleaner(string name)
        {
            this.name = name;
            timer = new ReusableTimer();
        }

        public void MinorCleanEvery(float seconds)
        {
            timer.DisposeIfNotNull();

            timer.Start(
                seconds,
                () =>
                {
                    GC.Collect();
                    // Re-arming from inside the callback turns one timer into a repeating clean
                    // every given number of seconds.
                    MinorCleanEvery(seconds);
                }
            );
        }

        public void FullCleanNow()
        {
            GC.Collect();
            Resources.UnloadUnusedAssets();
        }

        public void FullCleanNow(float thenEvery)
        {
            timer.DisposeIfNotNull();

            FullCleanNow();
            MinorCleanEvery(thenEvery);
        }

        /// <summary>
        /// E.g. FullCleanIn(5, 30) does a full clean after 5 seconds and then a minor clean every
        /// 30 seconds; with no second argument it stops after the full clean.
        /// </summary>
        public void FullCleanIn(float seconds, float? thenMinorEvery = null)
        {
            timer.DisposeIfNotNull();

            timer.Start(
                seconds,
                () =>
                {
                    FullCleanNow();

                    if (thenMinorEvery.HasValue)
                    {
                        MinorCleanEvery(thenMinorEvery.Value);
                    }
                }
            );
        }

        public void CleanThenDispose(float seconds)
        {
            timer.DisposeIfNotNull();

            timer.Start(
                seconds,
                () =>
                {
                    FullCleanNow();
                    // Disposing here stops any further timed cleaning once this final clean has
                    // run.
                    Dispose();
                }
            );
        }

        public void Dispose()
        {
            timer.DisposeIfNotNull();
        }

        public void Stop()
        {
            timer.Stop();
        }
    }
}
