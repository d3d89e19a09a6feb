/*
 * Serves the targeted-ads consent dialog. Accept or reject sets the advert service's
 * ShowTargetedAds flag immediately, then animates the dialog out and calls onClosed. A separate
 * action opens the privacy-policy URL without closing the dialog.
 */
using Dalvitro.Unity;
using Dalvitro.Unity.TTT.Services;
using Dalvitro.Unity.TTT.Services.Adverts;
using Dalvitro.Unity.TTT.UI.Widget.LegalDialog;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.TargetedAds
{
    public class TargetedAdsConsentPresenter : Presenter<ILegalPresentable>
    {
        private readonly IAdvertService advertService;
        private readonly Action onClosed;

        public TargetedAdsConsentPresenter(IAdvertService advertService, Action onClosed) : base(false)
        {
            this.advertService = advertService;
            this.onClosed = onClosed;
        }

        public void OnRequestViewPrivacyPolicy()
        {
            Application.OpenURL(Config.PrivacyPolicyUrl);
        }

        public void OnRejected()
        {
            Resolve(false);
        }

        public void OnAccepted()
        {
            Resolve(true);
        }

        private void Resolve(bool consented)
        {
            // The consent flag is written before the exit animation starts, so it takes effect
            // even while the dialog is still leaving.
            advertService.ShowTargetedAds = consented;

            View.AnimateOut(onClosed);
        }
    }
}
