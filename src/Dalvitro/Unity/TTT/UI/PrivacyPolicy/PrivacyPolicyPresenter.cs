/*
 * Serves the two buttons of the privacy-policy dialog. The review button opens the configured
 * policy URL and leaves the dialog up. Accepting animates the dialog out, then records agreement
 * and continues.
 */
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Services;
using Dalvitro.Unity.TTT.UI.Widget.LegalDialog;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.PrivacyPolicy
{
    public class PrivacyPolicyPresenter : Presenter<ILegalPresentable>
    {
        /// <summary>
        /// This is an optional continuation, and a null value is simply skipped on acceptance.
        /// </summary>
        private readonly Action onContinue;

        public PrivacyPolicyPresenter(Action onContinue) : base(false)
        {
            this.onContinue = onContinue;
        }

        public static void OnReviewRequested()
        {
            Application.OpenURL(Config.PrivacyPolicyUrl);
        }

        public void OnPolicyAccepted()
        {
            View.AnimateOut(() =>
            {
                // Agreement is stored only after the exit animation finishes, just before the
                // continuation runs.
                History.AgreedToPrivacyPolicy = true;
                onContinue?.Invoke();
            });
        }
    }
}
