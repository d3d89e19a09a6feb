/*
 * Caps rewarded ads within a rolling 24 hours. The factory given to adTimes reads the cap from
 * remote config and sets it as the list's capacity, then fills the list with recent times from
 * PlayerPrefs. Times are stored in UTC as invariant-culture text joined by '|'.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Services.Adverts.Limiters
{
  public sealed class DailyAdLimiter : IAdLimiter
  {
    private static readonly TimeSpan OneDay = TimeSpan.FromDays(1);
    private const string PrefKey = "DailyAdTimes";

    private readonly Lazy<List<DateTime>> adTimes;

    public DailyAdLimiter(IRemoteConfigAdapter remoteConfigAdapter)
    {
      adTimes = new Lazy<List<DateTime>>(() =>
      {
        // The capacity doubles as the cap ("max_rewarded_ads_per_day", default 10), and CanWatchAd
        // compares the count against it.
        var times = new List<DateTime>(capacity: remoteConfigAdapter.GetInt("max_rewarded_ads_per_day", 10)());
        ParseAdTimesFromStorage(ref times);
        return times;
      });
    }

    public bool CanWatchAd
    {
      get
      {
        var now = DateTime.UtcNow;
        // Rolling window: an ad watched at 10:00 yesterday is dropped at 10:00 today.
        adTimes.Get.RemoveAll(time => (now - time) >= OneDay);
        // With a cap of 10 and ten ads in the last day, this returns false.
        return adTimes.Get.Count < adTimes.Get.Capacity;
      }
    }

    public void AdvertWatched()
    {
      adTimes.Get.Add(DateTime.UtcNow);
      StoreAdTimes();
    }

    private static void ParseAdTimesFromStorage(ref List<DateTime> adTimes)
    {
      var stored = PlayerPrefs.GetString(PrefKey);
      // With nothing stored, the list starts empty.
      if (stored.IsNullOrEmpty()) return;

      var timeStrings = stored.Split('|');
      var now = DateTime.UtcNow;

      foreach (var timeString in timeStrings)
      {
        DateTime parsed;
        if (DateTime.TryParse(timeString, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out parsed))
        {
          // Entries that fail to parse or are a day old or more are dropped at load.
          if (now - parsed < OneDay) adTimes.Add(parsed);
        }
      }
    }

    private void StoreAdTimes()
    {
      // An empty list writes nothing, so the stored value is left unchanged.
      if (adTimes.Get.Count == 0) return;

      // Invariant culture here matches the InvariantInfo and universal-time styles used when
      // parsing.
      var stored = string.Join("|", adTimes.Get.Select(time => time.ToString(CultureInfo.InvariantCulture)).ToArray());
      PlayerPrefs.SetString(PrefKey, stored);
    }
  }
}
