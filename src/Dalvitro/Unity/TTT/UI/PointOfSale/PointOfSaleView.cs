/*
 * Shows the modal dialogs of a store purchase or restore flow: a spinner dialog while the store is
 * contacted, then a single result dialog. The spinner is held in blockingDialog and the result in
 * dialogue, and most result methods hide the spinner as they open their own dialog. Each result
 * dialog's button plays a close sound, closes that dialog and only then runs the caller's
 * callback. Every dialog uses the z-order given at construction, 50 by default.
 */
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.Ui.Orthographic;
using System;

namespace Dalvitro.Unity.TTT.UI.PointOfSale
{
    public partial class PointOfSaleView : IPointOfSaleView
    {
        /// <summary>
        /// Default dialog width in grid columns; StoreUnavailable uses 16 to fit its wider text.
        /// </summary>
        private const int Columns = 15; 
        /// <summary>
        /// Z-order for every dialog this view creates, taken from the constructor's zIndex.
        /// </summary>
        private readonly int Z;
        private readonly string storeName;
        private readonly IPointOfSaleTranslations translations;
        private Dialogue blockingDialog;
        private Dialogue dialogue;

        public PointOfSaleView(string storeName, IPointOfSaleTranslations translations, int zIndex = 50)
        {
            this.storeName = storeName;
            this.translations = translations;

            Z = zIndex;
        }

        /// <summary>
        /// Kept in its own field, separate from dialogue, so the result dialogs can close it
        /// through HideContactingStoreDialog without losing their own reference.
        /// </summary>
        public void BlockWhilstConnectingToStore(Action oc)
        {
            this.blockingDialog = Dialogue.Create(Columns, 11, new SpinnerContent(translations.BlockWhilstConnectingToStoreTitle.Text.Fill(storeName), translations.BlockWhilstConnectingToStoreBody.Text), new PPoint(214, 132), zOrder: Z);
            blockingDialog.Open(oc);
        }

        public void HideContactingStoreDialog()
        {
            if (blockingDialog == null) return;
            // The field is cleared before the close starts, so a second call finds null and
            // returns at once, and the closing dialog disposes itself once its close finishes.
            var closing = blockingDialog;
            blockingDialog = null;
            closing.Close(closing.Dispose);
        }

        /// <summary>
        /// Only the result dialog held in dialogue is closed here, and oc is handed to Close, so
        /// the caller's callback waits for the close to complete.
        /// </summary>
        private void CloseRequested(Action oc)
        {
            Effects.OptionsOverlayClose().Play();
            dialogue.Close(oc);
        }

        public void Dispose()
        {
            // Either field may still be null if its dialog was never created, hence the
            // null-tolerant calls.
            this.dialogue.DisposeIfNotNull();
            this.blockingDialog.DisposeIfNotNull();
        }

        /// <summary>
        /// Nothing is hidden first, because this result is reached without the connecting dialog
        /// being opened.
        /// </summary>
        public void IapsAreDisabled(Action oc)
        {
            this.dialogue = Dialogue.Create(Columns, 11, new OkContent(translations.IapsAreDisabledTitle.Text, translations.IapsAreDisabledBody.Text, () => CloseRequested(oc)), new PPoint(214, 132), zOrder: Z);
            dialogue.Open();
            Effects.OptionsOverlayOpen().Play();
        }

        public void NoTransactionsToRestore(Action oc)
        {
            HideContactingStoreDialog();
            // Unlike most other results, no position is passed, so placement is left to
            // Dialogue.Create; the dialog is also one row shorter (10 rather than 11).
            this.dialogue = Dialogue.Create(Columns, 10, new ContinueContent(translations.NoTransactionsToRestoreTitle.Text, translations.NoTransactionsToRestoreBody.Text, () => CloseRequested(oc), 450.SX()), zOrder: Z);
            dialogue.Open();
            Effects.OptionsOverlayOpen().Play();
        }

        /// <summary>
        /// The new dialog is created before the spinner is hidden, so the screen is not left
        /// without a dialog between the two.
        /// </summary>
        public void StoreUnavailable(Action oc)
        {
            this.dialogue = Dialogue.Create(16, 11, new OkContent(translations.StoreUnavailableTitle.Text.Fill(storeName), translations.StoreUnavailableBody.Text, () => CloseRequested(oc), 530.SX()), new PPoint(195, 132), zOrder: Z);
            HideContactingStoreDialog();
            dialogue.Open();
            Effects.OptionsOverlayOpen().Play();
        }

        public void TransactionFailed(Action oc)
        {
            // The width 15 matches Columns, and the store name is filled into both the title and
            // the body text.
            this.dialogue = Dialogue.Create(15, 11, new OkContent(translations.TransactionFailedTitle.Text.Fill(storeName), translations.TransactionFailedBody.Text.Fill(storeName), () => CloseRequested(oc), 480.SX()), new PPoint(214, 132), zOrder: Z);
            HideContactingStoreDialog();
            dialogue.Open();
            Effects.OptionsOverlayOpen().Play();
        }

        public void TransactionsRestored(Action oc)
        {
            // Same 10-row, unpositioned layout as NoTransactionsToRestore, but the spinner is
            // hidden after the new dialog is created rather than before.
            this.dialogue = Dialogue.Create(15, 10, new ContinueContent(translations.TransactionsRestoredTitle.Text, translations.TransactionsRestoredBody.Text, () => CloseRequested(oc), 500.SX()), zOrder: Z);
            HideContactingStoreDialog();
            dialogue.Open();
            Effects.OptionsOverlayOpen().Play();
        }
    }
}
