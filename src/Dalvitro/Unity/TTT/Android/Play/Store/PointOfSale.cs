/*
 * Entry point for Play in-app purchases. The constructor subscribes to the adapter, then builds a
 * PriceRetriever and a Vendor on that same adapter, and only then connects. Once the store reports
 * a connection, prices are requested, then owned purchases. Each owned product id is broadcast as
 * a ProductPurchaseRestoredEvent. A purchase request first starts price retrieval and then hands
 * the request to the Vendor.
 */
using System;
using System.Collections.Generic;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.TTT.Android.AdjustPurchase;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Android.Play.Store
{
	public class PointOfSale : IPointOfSale, IDisposable
	{
		private readonly IPointOfSaleAdapter adapter;
		private readonly PriceRetriever priceRetriever;
		private readonly Vendor vendor;

		public PointOfSale(IPointOfSaleAdapter adapter, IScreenFactory screenFactory,
			AdjustPurchaseAdapterAndroid adjustPurchaseAdapter)
		{
			this.adapter = adapter;

			var view = screenFactory.CreatePointOfSale();

			adapter.PurchasesRetrieved += OnPurchasesRetrieved;
			adapter.StoreConnected += OnStoreConnected;

			priceRetriever = new PriceRetriever(adapter);
			vendor = new Vendor(adapter, priceRetriever, view, adjustPurchaseAdapter);

			// Connect comes last so the connection handlers and vendor handlers are already
			// attached when the store answers.
			adapter.Connect();
		}

		public bool AreIapsEnabled()
		{
			return true;
		}

		public bool IsRestoreSupported
		{
			get { return false; }
		}

		public void Dispose()
		{
			vendor.Dispose();
		}

		public ITransactionRestorer GetTransactionRestorer()
		{
			return new NullTransactionRestorer();
		}

		public void Process(PurchaseRequest request)
		{
			// Called with no callbacks, Retrieve returns at once if prices are already cached or
			// the store is not connected. It never blocks the offer.
			priceRetriever.Retrieve();
			vendor.OfferProduct(request);
		}

		public void RetrievePrices()
		{
			if (adapter.IsConnected == false)
			{
				return;
			}

			priceRetriever.Retrieve();
		}

		private void OnPurchasesRetrieved(IList<string> productIds)
		{
			foreach (var id in productIds)
			{
				Eventing.BroadcastEvent(new ProductPurchaseRestoredEvent(id));
			}
		}

		private void OnStoreConnected()
		{
			priceRetriever.Retrieve();
			adapter.RetrievePurchases();
		}
	}
}
