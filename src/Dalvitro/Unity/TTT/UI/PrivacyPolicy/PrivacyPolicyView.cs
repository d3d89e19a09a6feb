/*
 * Fills the shared legal-dialog layout for the privacy policy with an icon and the translated
 * title, body and button labels, using offsetY 15. The left button opens the policy through the
 * static presenter method, and the right button accepts it.
 */
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget.LegalDialog;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.PrivacyPolicy
{
    public class PrivacyPolicyView : LegalDialogView<PrivacyPolicyPresenter>
    {
        public PrivacyPolicyView(PrivacyPolicyPresenter presenter, IPrivacyPolicyTranslations translations)
            : base(presenter, new LegalDialogContent
            {
                Icon = Textures.PrivacyPolicyIcon,
                Title = translations.Title.Text,
                Body = translations.Body.Text,
                LeftButtonLabel = translations.Review.Text,
                LeftButtonAction = PrivacyPolicyPresenter.OnReviewRequested,
                RightButtonLabel = translations.Accept.Text,
                RightButtonAction = presenter.OnPolicyAccepted,
            }, offsetY: 15)
        {
            // This back-link is what lets OnPolicyAccepted call View.AnimateOut, so it must be set
            // before the accept button can be pressed.
            presenter.View = this;
        }
    }
}
