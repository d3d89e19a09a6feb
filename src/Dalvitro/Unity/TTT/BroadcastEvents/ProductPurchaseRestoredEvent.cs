
/*
 * Broadcast event carrying a store identifier string, set only in the constructor; null is
 * accepted without a check.
 */
namespace Dalvitro.Unity.TTT.BroadcastEvents
{
    public class ProductPurchaseRestoredEvent : IBroadcastEvent
    {
        public ProductPurchaseRestoredEvent(string storeId)
        {
            StoreId = storeId;
        }

        public string StoreId { get; private set; }
    }
}
