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
            dialog = UI.Widgets.Dialogue.Create(16, 12, new UI.Widgets.CustomContent(translation.OffsetTitle.Text, translation.OffsetBody.Text, centered: true, close: AnimateOut), name: "Dialogue");
            graphic = new OffsetContent(dialog);

            RegisterBackButtonAction(AnimateOut);
        }
    }
}
