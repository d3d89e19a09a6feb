/*
 * Legacy dialog that shows a translated title and body with an OK button. OK, the close button and
 * the back button all call ContinueRequested. That method closes the dialog, re-enables input,
 * runs the continue action and then disposes the view.
 */
using System;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.Widget
{
    public class LittleHouseLegacyDialog : LegacyDialog
    {
        private readonly Action onContinue;

        public LittleHouseLegacyDialog(
            Action onContinue,
            ILegacyDialogTranslations translations,
            bool autoDispose,
            int panelWidth = 18,
            int panelHeight = 14)
            : base(translations, autoDispose, panelWidth, panelHeight)
        {
            this.onContinue = onContinue;
            ZOrder = 5;
            RegisterBackButtonAction(ContinueRequested);
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();

            string title = translations.Title.Text;
            string body = translations.Body.Text;
            // Caps the body text width at 550 units, as converted by SX.
            float? bodyMax = (float)(SX)550f;
            UpdateContent(new OkContent(title, body, ContinueRequested, bodyMax, showCloseButton: true, onClose: ContinueRequested));
        }

        private void ContinueRequested()
        {
            CloseDialog(() =>
            {
                EnableInput();
                onContinue();
                // Dispose runs here whatever autoDispose is set to, after the continue action.
                Dispose();
            });
        }
    }
}
