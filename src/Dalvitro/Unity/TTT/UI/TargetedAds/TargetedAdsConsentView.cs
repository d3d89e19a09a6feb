/*
 * Fills the shared legal-dialog layout for targeted-ads consent, with reject on the left, accept
 * on the right, a body font size of 22 and offsetY 35. It then adds a clickable privacy-policy
 * link beneath the panel.
 */
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget.LegalDialog;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;


namespace Dalvitro.Unity.TTT.UI.TargetedAds
{
    public class TargetedAdsConsentView : LegalDialogView<TargetedAdsConsentPresenter>
    {
        /// <summary>
        /// The link text is stored here because the translations are only available in the
        /// constructor, while the link label is built later in OnPrepare.
        /// </summary>
        private readonly string viewPrivacyPolicyText;

        public TargetedAdsConsentView(TargetedAdsConsentPresenter presenter, ITargetedAdsTranslations translations)
            : base(presenter, new LegalDialogContent {
                Icon = Textures.TargetedAds,
                Title = translations.Title.Text,
                Body = translations.Body.Text,
                BodyFontSize = 22,
                LeftButtonLabel = translations.Reject.Text,
                LeftButtonAction = presenter.OnRejected,
                RightButtonLabel = translations.Accept.Text,
                RightButtonAction = presenter.OnAccepted,
            }, offsetY: 35)
        {
            presenter.View = this;
            viewPrivacyPolicyText = translations.ViewPrivacyPolicy.Text;
        }

        protected override void OnPrepare()
        {
            // The base must build the panel first, because the link is positioned from panel.Size.
            base.OnPrepare();

            var label = Label.Create("ViewPrivacyPolicy", viewPrivacyPolicyText, Styles.TitleBlue, fontSize: (SX)25, parent: panel,
                position: new Point(HorizontalCentre, panel.Size.Height + (SY)5),
                zindex: Z,
                textAnchor: TextAnchor2.TopCenter,
                alignment: TextAlignment2.Center,
                tracking: (SX)4
            );
            label.MakeClickable(presenter.OnRequestViewPrivacyPolicy);
            // The tappable area is set to 210 by 50. This relies on MakeClickable having attached
            // a BoxCollider to the label's game object.
            label.GameObject.GetComponent<UnityEngine.BoxCollider>().size = new SPoint(210, 50);
        }
    }
}
