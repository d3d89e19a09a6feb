/*
 * Yes/no confirmation built on LegacyDialog: OnPrepare fills the base's empty dialog with
 * YesNoContent wired to YesRequested and NoRequested, and the back key also routes to NoRequested.
 * Both answers close through CloseDialog, whose completion runs the caller's callback, then
 * Dispose, then EnableInput, because the base is built with autoDispose off. onYes and onNo may be
 * null.
 */
using System;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.UI.Widget
{
    public partial class YesNoLegacyDialog : LegacyDialog
    {
        /// <summary>
        /// closeOnYes and onYes are only used by YesRequested.
        /// </summary>
        private readonly bool closeOnYes;
        private readonly float? bodyMaxWidth;

        private readonly Action onNo;
        private readonly Action onYes;

        public YesNoLegacyDialog(
            ILegacyDialogTranslations translations,
            Action onYes = null,
            Action onNo = null,
            bool closeOnYes = true,
            int panelWidth = 18,
            int panelHeight = 10,
            float? bodyMaxWidth = null)
            : base(translations, false, panelWidth, panelHeight)
        {
            this.closeOnYes = closeOnYes;
            this.bodyMaxWidth = bodyMaxWidth;
            this.onYes = onYes;
            this.onNo = onNo;
            ZOrder = 16;
            // The back key answers "no".
            RegisterBackButtonAction(NoRequested);
        }

        protected override void OnPrepare()
        {
            // Must run first, since it creates the dialog that UpdateContent swaps content into.
            base.OnPrepare();

            string title = translations.Title.Text;
            string body = translations.Body.Text;
            // Width defaults to 550 scaled units when the caller gives none.
            float? bodyMax = bodyMaxWidth ?? (float)(SX)550f;

            UpdateContent(new YesNoContent(title, body, YesRequested, NoRequested, bodyMax));
        }

        private void YesRequested()
        {
            // Without closing, onYes runs on each press while the dialog stays open.
            if (!closeOnYes)
            {
                onYes.InvokeIfNotNull();
                return;
            }
            // CloseDialog turns input off and drops the back key action before the close
            // animation, and this callback runs when that animation ends.
            CloseDialog(() =>
            {
                onYes.InvokeIfNotNull();
                Dispose();
                EnableInput();
            });
        }

        private void NoRequested()
        {
            CloseDialog(() =>
            {
                onNo.InvokeIfNotNull();
                // Disposed here because the base is built with autoDispose off; input is
                // re-enabled afterwards.
                Dispose();
                EnableInput();
            });
        }
    }
}
