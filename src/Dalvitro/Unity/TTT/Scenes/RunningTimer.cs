/*
 * Adds elapsed whole seconds to History.RunningTime in chunks: a timer with a period of 120
 * flushes and restarts each chunk, and Suspend, Resume and Dispose end or begin one.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Data.Settings;

namespace Dalvitro.Unity.TTT.Scenes
{
  public class RunningTimer : IDisposable
  {
    private const int period = 120;

    private DateTime start;
    private Timer timer;
    private bool running;

    public RunningTimer()
    {
      StartTimer();
    }

    public void Dispose()
    {
      timer.DisposeIfNotNull();
      UpdateRunningTime();
    }

    public void Resume()
    {
      StartTimer();
    }

    public void Suspend()
    {
      timer.DisposeIfNotNull();
      UpdateRunningTime();
    }

    private void OnTimerFired()
    {
      timer.DisposeIfNotNull();
      UpdateRunningTime();
      StartTimer();
    }

    private void StartTimer()
    {
      start = DateTime.UtcNow;
      running = true;
      timer = new Timer(period, OnTimerFired).Start();
    }

    private void UpdateRunningTime()
    {
      // The running flag makes sure a chunk is added only once, so calling Suspend and then
      // Dispose does not count time twice.
      if (!running) return;
      running = false;
      // Only whole seconds are added: a chunk of 125.9 s adds 125.
      var elapsed = (int)(DateTime.UtcNow - start).TotalSeconds.Floor();
      History.RunningTime += elapsed;
    }
  }
}
