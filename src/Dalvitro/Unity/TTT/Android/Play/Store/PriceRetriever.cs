/*
 * Tracks whether store prices have been fetched. Once they have, every later Retrieve succeeds
 * immediately without asking the store, and the flag is never cleared. Only one pair of pending
 * callbacks is held, so a new Retrieve call replaces an earlier pair that has not completed.
 * Success also broadcasts a PricesRetrievedEvent. This happens for any prices the adapter reports,
 * even ones nobody requested through Retrieve.
 */
using System;
using System.Collections.Generic;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Android.Play.Store
{
	public class PriceRetriever : IDisposable
	{
		private readonly IPointOfSaleAdapter adapter;

		private Action onFailed;
		private Action onRetrieved;

		public PriceRetriever(IPointOfSaleAdapter adapter)
		{
			this.adapter = adapter;
			adapter.PriceRetrievalFailed += OnPriceRetrievalFailed;
			adapter.PricesRetrieved += OnPricesRetrieved;
		}

		public bool PricesAreRetrieved { get; private set; }

		public void Dispose()
		{
			adapter.PriceRetrievalFailed -= OnPriceRetrievalFailed;
			adapter.PricesRetrieved -= OnPricesRetrieved;
		}

		/// <summary>
		/// Both callbacks are optional. When the store is not connected, onFailed runs at once and
		/// no request is sent.
		/// </summary>
		public void Retrieve(Action onRetrieved = null, Action onFailed = null)
		{
			M.Log("PriceRetriever.Retrieve  {0}", PricesAreRetrieved);
			
			if (PricesAreRetrieved == true)
			{
				onRetrieved.InvokeIfNotNull();
				return;
			}

			if (adapter.IsConnected == false)
			{
				onFailed.InvokeIfNotNull();
				return;
			}

			this.onRetrieved = onRetrieved;
			this.onFailed = onFailed;
			adapter.RetrievePrices();
		}

		private void OnPriceRetrievalFailed()
		{
			// Both callbacks are cleared before the failure callback runs, so that callback can
			// safely start a new Retrieve.
			var onFailed = this.onFailed;
			this.onFailed = null;
			onRetrieved = null;
			onFailed.InvokeIfNotNull();
		}

		private void OnPricesRetrieved(IList<InAppPurchase> inAppPurchases)
		{
			M.Log("PriceRetriever.OnPricesRetrieved  " + inAppPurchases.Count);
			Eventing.BroadcastEvent(new PricesRetrievedEvent(inAppPurchases));
			PricesAreRetrieved = true;
			onFailed = null;
			// The success callback is taken and cleared before it is invoked, for the same
			// re-entrancy reason.
			var onSuccess = onRetrieved;
			onRetrieved = null;
			onSuccess.InvokeIfNotNull();
		}
	}
}
