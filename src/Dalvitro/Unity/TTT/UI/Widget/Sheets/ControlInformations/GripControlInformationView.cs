/*
 * Fills in the dialog and graphic that the base view animates and disposes, using the grip title
 * and body from the translations.
 */
namespace Dalvitro.Unity.TTT.UI.Widget.Sheets.ControlInformations
{
    using UI.Translations.Screens.Widget;

    public class GripControlInformationView : BaseControlInformationView
    {
        public GripControlInformationView(IControlsSheetTranslations translation)
            : base(translation)
        {
        }

        protected override void OnPrepare()
        {
            // Both the close button and the back button run AnimateOut.
            dialog = Dialogue.Create(16, 12, new CustomContent(translation.GripTitle.Text, translation.GripBody.Text, onClose: AnimateOut), name: "Dialogue");
            // Needs the dialog just created, so this line must follow it; it also takes the
            // translations.
            graphic = new GripContent(translation, dialog);

            RegisterBackButtonAction(AnimateOut);
        }
    }
}
