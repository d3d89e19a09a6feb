/*
 * Prepares the opacity info dialog for the base view, taking its title and body from the opacity
 * translations.
 */
namespace Dalvitro.Unity.TTT.UI.Widget.Sheets.ControlInformations
{
    using UI.Translations.Screens.Widget;

    public class OpacityControlInformationView : BaseControlInformationView
    {
        public OpacityControlInformationView(IControlsSheetTranslations translation)
            : base(translation)
        {
        }

        protected override void OnPrepare()
        {
            // Both the close button and the back button run AnimateOut.
            dialog = Dialogue.Create(16, 12, new CustomContent(translation.OpacityTitle.Text, translation.OpacityBody.Text, onClose: AnimateOut), name: "Dialogue");
            // Created after the dialog it is given; the base view animates it when shown and
            // disposes it on close.
            graphic = new OpacityContent(dialog);

            RegisterBackButtonAction(AnimateOut);
        }
    }
}
