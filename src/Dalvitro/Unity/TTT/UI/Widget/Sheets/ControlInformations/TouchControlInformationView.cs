/*
 * Prepares the touch info dialog with the touch title and body translations; without this the base
 * OnDisplay finds no dialog and never completes.
 */
namespace Dalvitro.Unity.TTT.UI.Widget.Sheets.ControlInformations
{
    using UI.Translations.Screens.Widget;

    public class TouchControlInformationView : BaseControlInformationView
    {
        public TouchControlInformationView(IControlsSheetTranslations translation)
            : base(translation)
        {
        }

        protected override void OnPrepare()
        {
            // Both the close button and the back button run AnimateOut.
            dialog = Dialogue.Create(16, 12, new CustomContent(translation.TouchTitle.Text, translation.TouchBody.Text, onClose: AnimateOut), name: "Dialogue");
            // Receives the translations as well as the dialog, which must already exist.
            graphic = new TouchContent(translation, dialog);

            RegisterBackButtonAction(AnimateOut);
        }
    }
}
