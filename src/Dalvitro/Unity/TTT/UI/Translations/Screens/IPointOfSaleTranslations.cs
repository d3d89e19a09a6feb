
/*
 * LocalText messages for the in-app purchase flow, mostly as Title/Body pairs covering restore
 * results, disabled purchases, connecting to the store, the store being unavailable and failed
 * transactions.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens {
    //Key (PointOfSale) 
    //Maps To (I18N/PointOfSale)
    public interface IPointOfSaleTranslations {
        LocalText TransactionsRestoredBody { get; }
        LocalText TransactionsRestoredTitle { get; }
        LocalText NoTransactionsToRestoreBody { get; }
        LocalText NoTransactionsToRestoreTitle { get; }
        /// <summary>
        /// EvaluationVersion and SorryButSkinsCannotBePurchased are the only entries here with no
        /// matching Title or Body partner.
        /// </summary>
        LocalText EvaluationVersion { get; }
        LocalText IapsAreDisabledBody { get; }
        LocalText IapsAreDisabledTitle { get; }
        LocalText BlockWhilstConnectingToStoreBody { get; }
        LocalText BlockWhilstConnectingToStoreTitle { get; }
        LocalText SorryButSkinsCannotBePurchased { get; }
        LocalText StoreUnavailableBody { get; }
        LocalText StoreUnavailableTitle { get; }
        LocalText TransactionFailedBody { get; }
        LocalText TransactionFailedTitle { get; }
    }
}
