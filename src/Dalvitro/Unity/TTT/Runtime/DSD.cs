/*
 * Runs one purchase at a time as a chain of callbacks, and currentPurchase is non-null while the
 * purchase lasts. HB records the product and calls its PB with allow and deny callbacks. On allow,
 * the point of sale's DB receives OnPurchaseConfirmed, which checks GC, gets prices through BSD
 * and then asks the adapter to buy the product. Store events end the purchase: success or
 * already-owned calls SB, while failure or rejection ends through a point-of-sale callback that
 * calls NB. A cancellation returns to PB. Every store handler ignores events that arrive while no
 * purchase is running.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DSD : IDisposable
    {
        private readonly ZRD storeAdapter;

        private readonly BSD priceRetriever;

        private readonly KW pointOfSale;

        private FX currentPurchase;

        public DSD(ZRD adapter, BSD retriever, KW sale)
        {
            storeAdapter = adapter;
            priceRetriever = retriever;
            pointOfSale = sale;
            adapter.CC += OnTransactionCancelled;
            adapter.EC += OnTransactionSucceeded;
            adapter.DC += OnTransactionFailed;
            adapter.FC += OnTransactionAlreadyOwned;
        }

        /// <summary>
        /// ToUpper throws on a null id. The catch hands the exception to LHB.CB, so the purchase
        /// still goes ahead.
        /// </summary>
        private static void LogEvent(string category, string productId)
        {
            try
            {
                LHB.EB(category + " - " + productId.ToUpper());
            }
            catch (Exception ex)
            {
                LHB.CB(ex);
            }
        }

        private static void TrackRevenue(CSD transaction, FX product)
        {
            string text = transaction.DB.ToUpper();
            string orderId = transaction.CB;
            uint? price = product.KB;
            // For example, a product with no price and no currency reports amount 0 and currency
            // "???". The upper-cased first transaction value is passed twice.
            decimal amount = price ?? 0;
            string currency = product.JB;
            string currencyText = currency ?? "???";
            string eventId = text;
            LHB.FB(orderId, amount, currencyText, text, eventId);
        }

        private bool IsPurchasing => currentPurchase != null;

        public void Dispose()
        {
            storeAdapter.CC -= OnTransactionCancelled;
            storeAdapter.EC -= OnTransactionSucceeded;
            storeAdapter.DC -= OnTransactionFailed;
            storeAdapter.FC -= OnTransactionAlreadyOwned;
        }

        public void HB(FX product)
        {
            LogEvent("PoS", product.LB);

            // A second request while one is running is logged above but otherwise dropped.
            if (IsPurchasing)
            {
                return;
            }

            currentPurchase = product;
            product.PB(OnPurchaseAllowed, OnPurchaseDenied);
        }

        private void RejectPurchase()
        {
            // This runs when GC is false, when price retrieval fails or when an exception is
            // thrown. The purchase is cleared only when the point of sale later calls
            // AbortPurchase.
            currentPurchase.QB();
            pointOfSale.HB(AbortPurchase);
        }

        private void OnPurchaseAllowed()
        {
            if (!IsPurchasing)
            {
                return;
            }

            LHB.IHB.XGB.AB(currentPurchase.LB);
            currentPurchase.MB();
            pointOfSale.DB(OnPurchaseConfirmed);
        }

        private void OnPurchaseDenied()
        {
            if (!IsPurchasing)
            {
                return;
            }

            LHB.IHB.XGB.CB(currentPurchase.LB);
            currentPurchase.OB();
            ClearPurchase();
        }

        private void OnTransactionCancelled()
        {
            if (!IsPurchasing)
            {
                return;
            }

            LHB.IHB.XGB.BB(currentPurchase.LB);
            pointOfSale.EB();
            // currentPurchase is kept, so the same product goes through PB again.
            currentPurchase.PB(OnPurchaseAllowed, OnPurchaseDenied);
        }

        private void OnTransactionFailed()
        {
            if (!IsPurchasing)
            {
                return;
            }

            currentPurchase.QB();
            LHB.IHB.XGB.DB(currentPurchase.LB);
            LHB.EB("PoS - Play Rejects Sale");
            pointOfSale.IB(OnFailureAcknowledged);
        }

        private void OnTransactionSucceeded(CSD transaction)
        {
            if (!IsPurchasing)
            {
                return;
            }

            // The product id comes from the transaction, not from currentPurchase.
            BD.AD.OC(new TS(transaction.DB));
            TrackRevenue(transaction, currentPurchase);
            LHB.IHB.XGB.FB(transaction.DB.ToUpper());
            pointOfSale.EB();
            currentPurchase.SB();
            ClearPurchase();
        }

        private void OnTransactionAlreadyOwned(string productId)
        {
            if (!IsPurchasing)
            {
                return;
            }

            // Handled like success, but without revenue tracking.
            BD.AD.OC(new TS(productId));
            pointOfSale.EB();
            currentPurchase.SB();
            ClearPurchase();
        }

        private void ClearPurchase()
        {
            currentPurchase = null;
        }

        private void AbortPurchase()
        {
            currentPurchase.NB();
            ClearPurchase();
        }

        private void OnPurchaseConfirmed()
        {
            try
            {
                // An exception from the gate or from the price request rejects the purchase.
                // Without that, currentPurchase would stay set and every later HB call would be
                // dropped.
                if (storeAdapter.GC)
                {
                    priceRetriever.FB(StartPurchase, RejectPurchase);
                }
                else
                {
                    RejectPurchase();
                }
            }
            catch (Exception ex)
            {
                TL.IB(ex);
                RejectPurchase();
            }
        }

        private void StartPurchase()
        {
            storeAdapter.IC(currentPurchase.LB);
        }

        private void OnFailureAcknowledged()
        {
            currentPurchase.NB();
            ClearPurchase();
        }
    }
}
