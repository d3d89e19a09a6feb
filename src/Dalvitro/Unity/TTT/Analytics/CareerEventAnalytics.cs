/*
 * Measures one career event for analytics and reports it through Track when the event completes or
 * is quit. Reputation earned and boosts used are differences from baselines taken at construction,
 * and elapsed time comes from a stopwatch started by EventStarted. Disposing while the stopwatch
 * still runs writes the baselines and elapsed time to PlayerPrefs, which the next instance reads
 * and then deletes.
 */
using System;
using System.Diagnostics;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Data;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.Analytics
{
  public class CareerEventAnalytics : IEventAnalytics, IDisposable
  {
    private const int SerializationVersion = 0;
    private const string PrefKey = "TTT.Analytics.CareerEvent";

    private readonly Stopwatch durationStopwatch;
    private readonly long storedDuration;
    private int boostsAwardedCount;
    private readonly int startingReputation;
    private readonly int startingBoostCount;

    private int ReputationEarned => Settings.Career.Reputation - startingReputation;
    /// <summary>
    /// Example: a baseline of 5, BoostApplications now at 8 and 2 boosts awarded during the event
    /// give 8 - 5 + 2 = 5.
    /// </summary>
    private int BoostsUsed => Settings.Career.BoostApplications - startingBoostCount + boostsAwardedCount;
    private long DurationMilliseconds => durationStopwatch.ElapsedMilliseconds + storedDuration;

    public CareerEventAnalytics(int startingReputation, int startingBoostCount)
    {
      durationStopwatch = new Stopwatch();
      Settings.Career.BoostAwarded += OnBoostAwarded;

      //  Reload recovered state.
      var pieces = UnityEngine.PlayerPrefs.GetString(PrefKey)?.Split('|');
      // Saved state is used only if the stored string is non-empty and its first field equals
      // SerializationVersion. A later field that fails to parse falls back to the constructor
      // argument, or to zero for the duration.
      if (!pieces.IsNullOrEmpty() && int.TryParse(pieces[0], out var storageVersion) &&
        storageVersion == SerializationVersion)
      {
        if (!int.TryParse(pieces[1], out this.startingReputation)) this.startingReputation = startingReputation;
        if (!int.TryParse(pieces[2], out this.startingBoostCount)) this.startingBoostCount = startingBoostCount;
        if (!long.TryParse(pieces[3], out storedDuration)) storedDuration = 0;
        UnityEngine.PlayerPrefs.DeleteKey(PrefKey);
        UnityEngine.PlayerPrefs.Save();
      }
      else
      {
        this.startingReputation = startingReputation;
        this.startingBoostCount = startingBoostCount;
        storedDuration = 0;
      }
    }

    public void EventStarted()
    {
      durationStopwatch.Start();
    }

    public void EventCompleted(EventResult result)
    {
      durationStopwatch.Stop();
      Track.EventCompleted(ReputationEarned, BoostsUsed, result, DurationMilliseconds);
    }

    public void EventQuit()
    {
      durationStopwatch.Stop();
      Track.EventQuit(ReputationEarned, BoostsUsed, DurationMilliseconds);
    }

    private void OnBoostAwarded(int delta)
    {
      boostsAwardedCount += delta;
    }

    public void Dispose()
    {
      Settings.Career.BoostAwarded -= OnBoostAwarded;

      // Nothing is saved after EventCompleted or EventQuit, because both stop the stopwatch first.
      if (!durationStopwatch.IsRunning) return;

      durationStopwatch.Stop();
      SaveState();
    }

    private void SaveState()
    {
      UnityEngine.PlayerPrefs.SetString(PrefKey, string.Format("{0}|{1}|{2}|{3}", SerializationVersion, startingReputation, startingBoostCount, durationStopwatch.ElapsedMilliseconds));
      UnityEngine.PlayerPrefs.Save();
    }
  }
}
