/*
 * Shows Unity Ads placements behind a caller-supplied limiter. ShowAd checks the limiter and
 * disables input, then DoShow resolves the placement id and hands the ad service four callbacks.
 * Each callback re-enables input first. The two failure paths either finish quietly or show a
 * message box, depending on whether the id is the default one.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Services.Adverts.Limiters;
using Dalvitro.Unity.TTT.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Services.Adverts
{
  /// <summary>
  /// Shows Unity Ads placements; any placement without a mapped id falls back to the interstitial
  /// one.
  /// </summary>
  public class UnityAdProvider : IAdvertProvider
  {
    private readonly IUnityAdService unityAdService;
    private readonly IDictionary<AdPlacement, string> placementMap;

    public UnityAdProvider(IUnityAdService unityAdService)
    {
      this.unityAdService = unityAdService;
      this.placementMap = new Dictionary<AdPlacement, string>
      {
        { AdPlacement.BoostInMainMenu, "boostHomeScreen" },
        { AdPlacement.BoostInMatch, "boostInMatch" },
        { AdPlacement.CareerBinders, "careerReputation" },
        { AdPlacement.BoostInCareerBinders, "boostBinderView" }
      };
    }

    public void ShowAd(AdPlacement placement, Action onWatched, IAdLimiter limiter, Action onComplete)
    {
      // A blocked ad still calls onComplete so the caller's flow isn't left hanging.
      if (!limiter.CanWatchAd)
      {
        if (onComplete != null) onComplete();
        return;
      }

      // Input stays disabled while the ad plays.
      Context.Input.Disable();
      DoShow(placement, onWatched, limiter, onComplete);
    }

    public bool ShowTargetedAds
    {
      // Write-only; the value is passed straight on to the ad service.
      set { unityAdService.ShowTargetedAds = value; }
    }

    // PRIVATE METHODS

    private void DoShow(AdPlacement placement, Action applyReward, IAdLimiter limiter, Action onComplete)
    {
      // A placement missing from placementMap resolves to "interstitial". That id also makes
      // OnAdError and OnAdUnavailable skip their message boxes.
      var placementId = placementMap.GetOrFallback(placement, DefaultPlacementId);
      // The first callback records the view and applies the reward. The second records the view
      // without a reward. The last two record nothing, so a failed ad doesn't count against the
      // limiter.
      unityAdService.ShowAd(
        placementId,
        () => { Context.Input.Enable(); limiter.AdvertWatched(); if (applyReward != null) applyReward(); if (onComplete != null) onComplete(); },
        () => { Context.Input.Enable(); limiter.AdvertWatched(); if (onComplete != null) onComplete(); },
        () => { Context.Input.Enable(); OnAdError(placementId, onComplete); },
        () => { Context.Input.Enable(); OnAdUnavailable(placementId, onComplete); }
        );
    }

    private void OnAdError(string placementId, Action oc)
    {
      M.Log("Ad error");
      // Failures on interstitials are silent; only rewarded placements tell the player.
      if (DefaultPlacementId.Equals(placementId))
      {
        if (oc != null) oc();
        return;
      }

      // onComplete is attached to Closed, so the caller's flow resumes only after the player
      // dismisses the box.
      MessageBox.CreateOk(
        name: "ad_error",
        height: 11,
        title: "Advert Error",
        text: "We couldn't find you an advert right now. Please check that you're online."
      ).Closed += oc;
    }

    private void OnAdUnavailable(string placementId, Action oc)
    {
      M.Log("Ad Unavailable");
      if (DefaultPlacementId.Equals(placementId))
      {
        if (oc != null) oc();
        return;
      }

      // Same handling as OnAdError, with its own box name and title.
      MessageBox.CreateOk(
        name: "ad_unavailable",
        height: 11,
        title: "Advert Unavailable",
        text: "We couldn't find you an advert right now. Please check that you're online."
      ).Closed += oc;
    }

    // PRIVATE FIELDS

    private const string DefaultPlacementId = "interstitial";
  }
}
