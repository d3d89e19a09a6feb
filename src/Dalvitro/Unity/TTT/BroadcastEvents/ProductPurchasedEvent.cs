
/*
 * Broadcast event carrying a store identifier string in a get-only property set by the
 * constructor.
 */
namespace Dalvitro.Unity.TTT.BroadcastEvents
{
    public class ProductPurchasedEvent : IBroadcastEvent
    {
        public ProductPurchasedEvent(string storeId)
        {
            StoreId = storeId;
        }

        public string StoreId { get; }
    }
}
