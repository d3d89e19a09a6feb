/*
 * Returns the English texts for store and purchase messages through IPointOfSaleTranslations,
 * building a new LocalText on each property read. Most properties resolve a PointOfSale_-prefixed
 * Text key and come in Title/Body pairs, one pair for each store outcome. The four properties
 * marked [DoNotTranslate] instead pass fixed English literals straight to LocalText and read
 * nothing from Text.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class PointOfSaleTranslations : IPointOfSaleTranslations
    {
        /// <summary>
        /// The BlockWhilstConnectingToStore pair reads two separate Text entries, so its title and
        /// body can each be changed without touching the other.
        /// </summary>
        public LocalText BlockWhilstConnectingToStoreBody
        {
            get { return new LocalText(Text.PointOfSale_BlockWhilstConnectingToStoreBody); }
        }

        public LocalText BlockWhilstConnectingToStoreTitle
        {
            get { return new LocalText(Text.PointOfSale_BlockWhilstConnectingToStoreTitle); }
        }

        /// <summary>
        /// EvaluationVersion and the two IapsAreDisabled properties below are literal strings, so
        /// changing their wording means editing them here rather than in a Text entry.
        /// </summary>
        [DoNotTranslate]
        public LocalText EvaluationVersion
        {
            get { return new LocalText("Evaluation Version"); }
        }

        [DoNotTranslate]
        public LocalText IapsAreDisabledBody
        {
            get { return new LocalText("Please visit the Settings app to enable purchases for this device."); }
        }

        [DoNotTranslate]
        public LocalText IapsAreDisabledTitle
        {
            get { return new LocalText("Purchases disabled"); }
        }

        /// <summary>
        /// NoTransactionsToRestore and TransactionsRestored are separate pairs, so the
        /// empty-restore case and the successful-restore case read different keys.
        /// </summary>
        public LocalText NoTransactionsToRestoreBody
        {
            get { return new LocalText(Text.PointOfSale_NoTransactionsToRestoreBody); }
        }

        public LocalText NoTransactionsToRestoreTitle
        {
            get { return new LocalText(Text.PointOfSale_NoTransactionsToRestoreTitle); }
        }

        [DoNotTranslate]
        public LocalText SorryButSkinsCannotBePurchased
        {
            // This literal puts a CRLF pair between the two halves of the message, whereas the
            // other literals in these files use a bare \n.
            get { return new LocalText("Sorry but skins cannot be\r\npurchased with this version."); }
        }

        public LocalText StoreUnavailableBody
        {
            get { return new LocalText(Text.PointOfSale_StoreUnavailableBody); }
        }

        public LocalText StoreUnavailableTitle
        {
            get { return new LocalText(Text.PointOfSale_StoreUnavailableTitle); }
        }

        public LocalText TransactionFailedBody
        {
            get { return new LocalText(Text.PointOfSale_TransactionFailedBody); }
        }

        public LocalText TransactionFailedTitle
        {
            get { return new LocalText(Text.PointOfSale_TransactionFailedTitle); }
        }

        public LocalText TransactionsRestoredBody
        {
            get { return new LocalText(Text.PointOfSale_TransactionsRestoredBody); }
        }

        public LocalText TransactionsRestoredTitle
        {
            get { return new LocalText(Text.PointOfSale_TransactionsRestoredTitle); }
        }
    }
}
