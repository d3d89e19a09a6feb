/*
 * Keeps a fixed list of two purchasable boosts and updates their prices and purchased state from
 * store events, using the same pattern as the skin repository. Lookups by index fall back to the
 * first boost, and GetAll hands out a copy of the array. Dispose releases the token that the event
 * subscriptions were registered with.
 */
using System;
using Dalvitro.Unity.TTT.BroadcastEvents;

namespace Dalvitro.Unity.TTT.Models.Repositories
{
    public class BoostPurchasableRepo : IBoostPurchasableRepo, IDisposable
    {
        public BoostPurchasable this[ushort id]
        {
            get
            {
                // Ids 0 and 1 return their own boost, and any higher id returns index 0.
                return id <= this.data.Length - 1 ? this.data[id] : this.data[0];
            }
        }

        public int Count { get; }

        private readonly BoostPurchasable[] data;

        private readonly ActionsToken disposeToken;

        public BoostPurchasableRepo()
        {
            this.disposeToken = new ActionsToken();

            this.data = new[]
            {
                new BoostPurchasable("TTT_BOOST_01", "ttt_boost_01", 10),
                new BoostPurchasable("TTT_BOOST_02", "ttt_boost_02", 40)
            };

            this.Count = this.data.Length;

            Context.Eventing.SubscribeToEvent<PricesRetrievedEvent>(this.OnPricesRetrieved, this.disposeToken);
            Context.Eventing.SubscribeToEvent<ProductPurchasedEvent>(this.OnProductPurchased, this.disposeToken);
        }

        public BoostPurchasable[] GetAll()
        {
            return (BoostPurchasable[])this.data.Clone();
        }

        public void Dispose()
        {
            this.disposeToken.Dispose();
        }

        private void OnPricesRetrieved(PricesRetrievedEvent e)
        {
            M.Log("BoostPurchasableRepo.OnPricesRetrieved  " + e.Iaps.Count);
            foreach (var iap in e.Iaps)
            {
                // Each retrieved product prices only the first boost with a matching StoreId;
                // products that match nothing are ignored.
                foreach (var skin in this.data)
                {
                    if (skin.StoreId != iap.StoredId) continue;
                    skin.SetPrice(iap.Price, iap.CcyCode);
                    break;
                }
            }
        }

        private void OnProductPurchased(ProductPurchasedEvent e)
        {
            // A purchase event whose StoreId matches no boost changes nothing.
            foreach (var skin in this.data)
            {
                if (skin.StoreId != e.StoreId) continue;

                skin.Purchase();
                return;
            }
        }
    }
}
