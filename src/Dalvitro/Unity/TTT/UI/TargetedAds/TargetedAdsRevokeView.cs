/*
 * Fills the shared legal-dialog layout with an are-you-sure prompt about revoking targeted-ads
 * consent. It reuses the consent icon and a body font size of 22, with revoke on the left, keep on
 * the right and offsetY 20.
 */
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget.LegalDialog;

namespace Dalvitro.Unity.TTT.UI.TargetedAds
{
    public class TargetedAdsRevokeView : LegalDialogView<TargetedAdsRevokePresenter>
    {
        public TargetedAdsRevokeView(TargetedAdsRevokePresenter presenter, ITargetedAdsTranslations translations)
            : base(presenter, new LegalDialogContent {
                Icon = Textures.TargetedAds,
                Title = translations.AreYouSureTitle.Text,
                Body = translations.AreYouSureBody.Text,

                BodyFontSize = 22,
                LeftButtonLabel = translations.Revoke.Text,
                LeftButtonAction = presenter.OnRevoke,
                RightButtonLabel = translations.Keep.Text,
                RightButtonAction = presenter.OnKeep,
            }, offsetY: 20)
        {
            // This lets OnRevoke and OnKeep animate this dialog out before reporting the answer.
            presenter.View = this;
        }
    }
}
