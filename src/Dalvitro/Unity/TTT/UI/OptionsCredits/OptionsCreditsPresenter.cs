/*
 * Drives the options and credits overlay. Static methods open the external links and record the
 * screen view. Closing runs the prepare callback first. The view then slides out, and only when
 * that animation completes is the presenter disposed and the parent menu restored. Turning
 * targeted ads on applies at once. Turning them off needs confirmation from a separate revoke
 * screen. The view is reached through View, which the view's constructor assigns.
 */
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Services.Adverts;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.OptionsCredits
{
    public class OptionsCreditsPresenter : Presenter<IOptionsCreditsPresentable>
    {
        readonly Action prepareToReturnToParentMenu;
        readonly Action returnToParentMenu;
        readonly IAdSettingsToggler adSettings;
        readonly IScreenFactory screenFactory;
        public bool TargetedAdsEnabled => adSettings.ShowTargetedAds;

        public static void RequestedFacebook()
        {
            Application.OpenURL(Config.FacebookUrl);
        }
        public static void RequestedTwitter()
        {
            Application.OpenURL(Config.TwitterUrl);
        }
        public static void RequestedWebsite()
        {
            Application.OpenURL(Config.LanrimexUrl);
        }
        public static void RequestedPrivacyPolicy()
        {
            Application.OpenURL(Config.PrivacyPolicyUrl);
        }
        public static void TrackScreen() => Track.Screen("Options - Credits");

        public OptionsCreditsPresenter(Action prepareToReturnToParentMenu, Action returnToParentMenu, IAdSettingsToggler adSettings, IScreenFactory screenFactory) : base(true)
        {
            this.prepareToReturnToParentMenu = prepareToReturnToParentMenu;
            this.returnToParentMenu = returnToParentMenu;
            this.adSettings = adSettings;
            this.screenFactory = screenFactory;
        }

        public void OnRequestedClose()
        {
            // The prepare callback runs before the animation starts, while the return callback
            // waits for the animation to end and follows disposal.
            prepareToReturnToParentMenu();
            View.AnimateOut(() =>
            {
                AutoDisposeIfRequired();
                returnToParentMenu();
            });
        }

        public void OnRequestedTargetedAdsToggle(bool newValue)
        {
            if (newValue)
            {
                adSettings.ShowTargetedAds = true;
            }
            else
            {
                // A false value is not applied directly. It only takes effect if the revoke screen
                // reports that the user confirmed it.
                screenFactory.CreateTargetedAdsRevoke(revoked =>
                {
                    if (revoked)
                    {
                        adSettings.ShowTargetedAds = false;
                    }
                    else
                    {
                        // When the user declines, the setting stays true but the switch already
                        // shows off, so the switch is forced back on to match.
                        View.ForceEnableAdsToggle();
                    }
                }).PrepareAndDisplay();
            }
        }
    }
}
