/*
 * Measures one quick game event for analytics and reports it through Track on completion or quit.
 * It tracks reputation earned since a starting value, the number of BoostRefilledEvent broadcasts
 * received, and elapsed time. If the object is disposed while still timing, these values go to
 * PlayerPrefs, and the next instance constructed restores and deletes them.
 */
using System;
using System.Diagnostics;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Data;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.Analytics
{
  public class QuickGameEventAnalytics : IEventAnalytics, IDisposable
  {
    private const int SerializationVersion = 0;
    private const string PrefKey = "TTT.Analytics.QuickGameEvent";

    private readonly Stopwatch durationStopwatch;
    private readonly long storedDuration;
    /// <summary>
    /// Ties the BoostRefilledEvent subscription to this instance; Dispose releases it.
    /// </summary>
    private readonly ActionsToken actionsToken;
    private int boostsUsed;
    private readonly int startingReputation;

    private int ReputationEarned => Settings.Career.Reputation - startingReputation;
    private long DurationMilliseconds => durationStopwatch.ElapsedMilliseconds + storedDuration;

    public QuickGameEventAnalytics(int startingReputation)
    {
      this.startingReputation = startingReputation;
      durationStopwatch = new Stopwatch();
      actionsToken = new ActionsToken();

      Context.Eventing.SubscribeToEvent<BoostRefilledEvent>(
        e =>
        {
          ++boostsUsed;
        }, actionsToken);

      //  Reload any recovered state.
      var pieces = UnityEngine.PlayerPrefs.GetString(PrefKey)?.Split('|');
      // Saved state is used only when the stored string is non-empty and its first field equals
      // SerializationVersion. An unparsable later field falls back to the constructor argument or
      // to zero.
      if (!pieces.IsNullOrEmpty() && int.TryParse(pieces[0], out var storageVersion) &&
        storageVersion == SerializationVersion)
      {
        if (!int.TryParse(pieces[1], out this.startingReputation)) this.startingReputation = startingReputation;
        // The restored count becomes the base that later BoostRefilledEvent broadcasts increment;
        // for example, a saved 3 plus two more broadcasts reports 5.
        if (!int.TryParse(pieces[2], out boostsUsed)) boostsUsed = 0;
        if (!long.TryParse(pieces[3], out storedDuration)) storedDuration = 0;
        UnityEngine.PlayerPrefs.DeleteKey(PrefKey);
        UnityEngine.PlayerPrefs.Save();
      }
      else
      {
        this.startingReputation = startingReputation;
        boostsUsed = 0;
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
      Track.EventCompleted(ReputationEarned, boostsUsed, result, DurationMilliseconds);
    }

    public void EventQuit()
    {
      durationStopwatch.Stop();
      durationStopwatch.Stop();
      Track.EventQuit(ReputationEarned, boostsUsed, DurationMilliseconds);
    }

    public void Dispose()
    {
      actionsToken.DisposeIfNotNull();

      // State is saved only when disposing mid-event, because completed or quit events have
      // already stopped the stopwatch.
      if (!durationStopwatch.IsRunning) return;

      durationStopwatch.Stop();
      SaveState();
    }

    private void SaveState()
    {
      M.Log(string.Format("{0}|{1}|{2}|{3}", SerializationVersion, startingReputation, boostsUsed, durationStopwatch));
      UnityEngine.PlayerPrefs.SetString(PrefKey, string.Format("{0}|{1}|{2}|{3}", SerializationVersion, startingReputation, boostsUsed, durationStopwatch.ElapsedMilliseconds));
      UnityEngine.PlayerPrefs.Save();
    }
  }
}
