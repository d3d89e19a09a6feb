/*
 * Allows an interstitial only when two conditions hold. Wall-clock time since install must exceed
 * a remote-config delay (default 20 minutes). Play time since the last interstitial must be at
 * least a remote-config gap (default 3 minutes). The play time at the last ad is kept under a
 * preference key.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;

namespace Dalvitro.Unity.TTT.Services.Adverts.Limiters
{
  public sealed class InterstitialAdLimiter : IAdLimiter
  {
    private const string PrefKey = "PlayTimeAtLastAd";

    private readonly IRemoteConfigAdapter remoteConfigAdapter;

    public bool CanWatchAd { get { return EnoughTimePastSinceInstall && EnoughTimePastSinceLastAd; } }

    public InterstitialAdLimiter(IRemoteConfigAdapter remoteConfigAdapter)
    {
      this.remoteConfigAdapter = remoteConfigAdapter;
    }

    public void AdvertWatched()
    {
      PlayTimeAtLastAd = PlayTimeTracker.TimePlayed;
    }

    private bool EnoughTimePastSinceInstall
    {
      // Measured in real time since install, whereas the gap between ads is measured in play time.
      get { return (DateTime.UtcNow - History.InstallationDate) > AdDelayAfterInstall; }
    }

    private bool EnoughTimePastSinceLastAd
    {
      get { return (PlayTimeTracker.TimePlayed - PlayTimeAtLastAd) >= TimeBetweenAds; }
    }

    private TimeSpan AdDelayAfterInstall
    {
      get { return TimeSpanFromRemoteConfig("ad_delay_post_install", 20f); }
    }

    private TimeSpan TimeBetweenAds
    {
      get { return TimeSpanFromRemoteConfig("play_time_between_interstitial_ads", 3f); }
    }

    private TimeSpan PlayTimeAtLastAd
    {
      // -TimeBetweenAds is passed as the fallback. With a 3-minute gap and 0 time played, the
      // difference is 3 minutes, which meets the threshold, so the first ad is allowed.
      get { return PrefKey.GetTimeSpan(-TimeBetweenAds); }
      set { PrefKey.SetTimeSpan(value); }
    }

    private TimeSpan TimeSpanFromRemoteConfig(string key, float defaultValue)
    {
      // Remote values are in minutes and are read fresh on every check.
      return TimeSpan.FromMinutes(remoteConfigAdapter.GetFloat(key, defaultValue)());
    }
  }
}
