/*
 * Asks the store adapter for prices and reports the outcome to callbacks supplied per request. The
 * constructor subscribes to the adapter's two price events and Dispose removes those
 * subscriptions. FB either answers at once from the cached flag or stores the callbacks and starts
 * a request. The adapter's reply clears the stored callbacks and runs the matching one.
 */
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BSD : IDisposable
    {
        private readonly ZRD storeAdapter;

        private Action onFailed;

        private Action onRetrieved;

        private bool hasPrices;

        public bool EB
        {
            get
            {
                return hasPrices;
            }
            private set
            {
                hasPrices = value;
            }
        }

        public BSD(ZRD adapter)
        {
            storeAdapter = adapter;
            adapter.YB += OnPriceRetrievalFailed;
            adapter.ZB += OnPricesRetrieved;
        }

        public void Dispose()
        {
            storeAdapter.YB -= OnPriceRetrievalFailed;
            storeAdapter.ZB -= OnPricesRetrieved;
        }

        public void FB(Action retrieved = null, Action failed = null)
        {
            TL.IB("PriceRetriever.Retrieve  " + EB);

            // Once prices have arrived, every later call takes this branch and the store is not
            // queried again.
            if (EB)
            {
                HG.BB(retrieved);
                return;
            }

            if (!storeAdapter.GC)
            {
                HG.BB(failed);
                return;
            }

            // Only one pair of callbacks is kept, so a call made while a request is pending
            // replaces the earlier pair.
            onRetrieved = retrieved;
            onFailed = failed;
            storeAdapter.JC();
        }

        private void OnPriceRetrievalFailed()
        {
            // The fields are cleared before the callback runs, so a callback that calls FB again
            // keeps its new pair.
            Action action = onFailed;
            onFailed = null;
            onRetrieved = null;
            HG.BB(action);
        }

        private void OnPricesRetrieved(IList<WW> prices)
        {
            TL.IB("PriceRetriever.OnPricesRetrieved  " + prices.Count);
            BD.AD.OC(new QS(prices));
            // EB is set before the callback runs, so a callback that calls FB again takes the
            // cached branch.
            EB = true;
            onFailed = null;
            Action action = onRetrieved;
            onRetrieved = null;
            HG.BB(action);
        }
    }
}
