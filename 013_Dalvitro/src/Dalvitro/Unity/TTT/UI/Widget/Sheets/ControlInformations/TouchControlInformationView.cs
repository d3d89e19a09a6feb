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
            dialog = UI.Widgets.Dialogue.Create(16, 12, new UI.Widgets.CustomContent(translation.TouchTitle.Text, translation.TouchBody.Text, centered: true, close: AnimateOut), name: "Dialogue");
            graphic = new TouchContent(translation, dialog);

            RegisterBackButtonAction(AnimateOut);
        }
    }
}
