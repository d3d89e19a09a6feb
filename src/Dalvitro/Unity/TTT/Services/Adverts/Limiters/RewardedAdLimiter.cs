/*
 * Enforces a cooldown between rewarded ads, set by remote config as "rewarded_ad_cooldown"
 * (default 2 minutes). The last watch time is held in memory and persisted in the data store as
 * invariant-culture text.
 */
using System;
using System.Globalization;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Data.Datums;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Services.Adverts.Limiters
{
  public sealed class RewardedAdLimiter : IAdLimiter
  {
    private readonly IRemoteConfigAdapter remoteConfigAdapter;
    private readonly StringDatum lastAdWatchTimeDatum;
    private DateTime lastAdWatchTime;

    public bool CanWatchAd { get { return TimeSinceLastAd >= AdCooldownTime; } }

    public RewardedAdLimiter(IRemoteConfigAdapter remoteConfigAdapter, IDataStore store)
    {
      this.remoteConfigAdapter = remoteConfigAdapter;
      lastAdWatchTimeDatum = new StringDatum("Ads.LastRewardWatchTime", default(string), store, s => true, s => s);
      // If parsing fails, TryParse leaves DateTime.MinValue, so the cooldown has passed and an ad
      // is allowed.
      DateTime.TryParse(lastAdWatchTimeDatum.Value, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out lastAdWatchTime);
    }

    public void AdvertWatched()
    {
      lastAdWatchTime = DateTime.UtcNow;
      // Saved in UTC and read back with AssumeUniversal, so the time round-trips.
      lastAdWatchTimeDatum.Value = lastAdWatchTime.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// An ad watched 90 s ago, with a 2-minute cooldown, blocks another.
    /// </summary>
    private TimeSpan TimeSinceLastAd { get { return DateTime.UtcNow - lastAdWatchTime; } }

    private TimeSpan AdCooldownTime
    {
      get { return TimeSpan.FromMinutes(remoteConfigAdapter.GetFloat("rewarded_ad_cooldown", 2)()); }
    }
  }
}
