/*
 * Shows adverts through the provider, gated by limiters. Interstitials need the interstitial
 * limiter to allow them and are skipped for players who have spent. Rewarded ads go through a
 * limiter combining a cooldown and a daily cap, and are preceded by a one-time targeted-ads
 * consent prompt. Consent is persisted in a BoolDatum and copied to the provider at startup and on
 * every change. Each watched advert is reported to AdjustTracker.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Data.Datums;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Services.Adjust;
using Dalvitro.Unity.TTT.Services.Adverts.Limiters;

namespace Dalvitro.Unity.TTT.Services.Adverts
{
  public class AdvertService : IAdvertService, IAdSettingsToggler
  {
    private readonly IAdvertProvider adProvider;
    /// <summary>
    /// A delegate, so spend status is read at each call rather than fixed at construction.
    /// </summary>
    private readonly Func<bool> playerHasSpent;
    private readonly IAdLimiter interstitialLimiter;
    private readonly IAdLimiter rewardedLimiter;
    private readonly IScreenFactory screenFactory;

    private readonly BoolDatum showTargetedAds;

    // AD INITIALISATION

    public AdvertService(IAdvertProvider adProvider, IRemoteConfigAdapter remoteConfigAdapter, IDataStore store,
      IScreenFactory screenFactory, IReceiptValidationService receiptValidationService)
    {
      interstitialLimiter = new InterstitialAdLimiter(remoteConfigAdapter);
      // Both the cooldown and the daily cap must allow a rewarded ad.
      rewardedLimiter = new AggregateAdLimiter(new RewardedAdLimiter(remoteConfigAdapter, store), new DailyAdLimiter(remoteConfigAdapter));
      this.adProvider = adProvider;
      this.screenFactory = screenFactory;

      showTargetedAds = new BoolDatum("Ads.TargetedConsent", false, store);
      // Pushes the stored consent to the provider before any ad is shown.
      adProvider.ShowTargetedAds = showTargetedAds.Value;

      playerHasSpent = () => receiptValidationService.HasPlayerSpent;
    }

    // PUBLIC METHODS

    public bool CanShowRewardedAd { get { return rewardedLimiter.CanWatchAd; } }
    /// <summary>
    /// Players who have spent never see interstitials.
    /// </summary>
    public bool CanShowUnrewardedAd { get { return !playerHasSpent() && interstitialLimiter.CanWatchAd; } }

    /// <summary>
    /// A caller-supplied limiter replaces the default rewarded limiter for this one showing.
    /// </summary>
    public void ShowRewardedAd(AdPlacement placement, Action applyReward, Action onComplete, IAdLimiter limiter = null)
    {
      // The consent step runs first, and the ad is requested only once that step completes.
      Start.With(ShowTargetedAdsConsent).Then(() => adProvider.ShowAd(placement, () =>
      {
        if (applyReward != null)
        {
          // A null reward is allowed. The Adjust event is still recorded.
          applyReward();
        }
        AdjustTracker.AdvertWatched();
      }, limiter ?? rewardedLimiter, onComplete)).Run();
    }

    public void ShowUnrewardedAd(AdPlacement placement, Action onComplete)
    {
      // onComplete is still invoked so the caller's flow continues without an ad.
      if (playerHasSpent())
      {
        if (onComplete != null) onComplete();
        return;
      }

      adProvider.ShowAd(placement, () => { Track.AdWatchedInterstitial(); AdjustTracker.AdvertWatched(); }, interstitialLimiter, onComplete);
    }

    public bool ShowTargetedAds
    {
      get { return showTargetedAds.Value; }
      set
      {
        // Writes the stored consent and updates the provider together, so the two never disagree.
        showTargetedAds.Value = value;
        adProvider.ShowTargetedAds = value;
      }
    }

    // PRIVATE METHODS

    private void ShowTargetedAdsConsent(Action onComplete)
    {
      // The prompt is shown at most once. The flag is set only in the prompt's completion
      // callback, so a prompt that never completes is shown again next time.
      if (Settings.History.ShownTargetedAdsConsentPrompt)
      {
        if (onComplete != null) onComplete();
        return;
      }

      screenFactory.CreateTargetedAdsConsent(() =>
      {
        Settings.History.ShownTargetedAdsConsentPrompt = true;
        if (onComplete != null) onComplete();
      }).PrepareAndDisplay();
    }
  }
}
