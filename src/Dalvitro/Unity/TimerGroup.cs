/*
 * Runs delayed actions through Timers kept in a list, and returns each timer's Id so Stop can
 * cancel it early. A timer leaves the list when it fires or is stopped. The firing callback checks
 * membership first, so a removed timer never runs its action. PauseAll and ResumeAll apply to
 * every listed timer.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity
{
    public class TimerGroup : IDisposable
    {
        private readonly List<Timer> timers;

        public TimerGroup()
        {
            timers = new List<Timer>();
        }

        public void Dispose()
        {
            foreach (var timer in timers)
            {
                timer.DisposeIfNotNull();
            }
        }

        public void PauseAll()
        {
            foreach (var timer in timers)
            {
                timer.Pause();
            }
        }

        public void ResumeAll()
        {
            foreach (var timer in timers)
            {
                timer.Resume();
            }
        }

        public void Stop(Guid timerId)
        {
            foreach (var timer in timers)
            {
                if (timer.Id != timerId) continue;

                timer.Stop();
                // Removing inside foreach works only because break follows at once; continuing the
                // loop would throw on the changed list.
                timers.Remove(timer);
                timer.DisposeIfNotNull();
                break;
            }
        }

        public Guid Wait(float delayInSeconds, Action then)
        {
            // A zero delay runs then at once and returns Guid.Empty, which no timer's Id matches.
            if (delayInSeconds == 0)
            {
                then();
                return Guid.Empty;
            }

            var timer = new Timer(delayInSeconds,
                                  t =>
                                  {
                                      if (!timers.Contains(t))
                                      {
                                          return;
                                      }

                                      timers.Remove(t);
                                      // The timer is already out of the list, so then may call
                                      // Wait or Stop on this group.
                                      then();
                                      t.DisposeIfNotNull();
                                  });

            timers.Add(timer);
            timer.Start();
            return timer.Id;
        }
    }
}
