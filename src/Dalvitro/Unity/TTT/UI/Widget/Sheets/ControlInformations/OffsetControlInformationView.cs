/*
 * Builds the offset info dialog from the offset title and body translations, giving the base view
 * the dialog and graphic it opens and later disposes.
 */
namespace Dalvitro.Unity.TTT.UI.Widget.Sheets.ControlInformations
{
    using UI.Translations.Screens.Widget;

    public class OffsetControlInformationView : BaseControlInformationView
    {
        public OffsetControlInformationView(IControlsSheetTranslations translation)
            : base(translation)
        {
        }

        protected override void OnPrepare()
        {
            // Both the close button and the back button run AnimateOut.
            dialog = Dialogue.Create(16, 12, new CustomContent(translation.OffsetTitle.Text, translation.OffsetBody.Text, onClose: AnimateOut), name: "Dialogue");
            // Takes only the dialog, so it must be created after it.
            graphic = new OffsetContent(dialog);

            RegisterBackButtonAction(AnimateOut);
        }
    }
}
