/*
 * Assembles the store. The constructor subscribes to the purchase and connection events, builds
 * the price retriever and the purchase handler on the same adapter, and then calls HC. When the
 * store connects, prices are requested first and purchases second. Each returned id is wrapped in
 * US and passed to BD.AD.OC.
 */
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class YRD : OV, IDisposable
	{
		private readonly ZRD storeAdapter;

		private readonly BSD priceRetriever;

		private readonly DSD purchaseHandler;

		public bool FB => false;

		public YRD(ZRD adapter, OZ platform)
		{
			storeAdapter = adapter;
			KW pointOfSale = platform.CreatePointOfSale();
			adapter.AC += OnPurchasesRetrieved;
			adapter.BC += OnStoreConnected;
			priceRetriever = new BSD(adapter);
			purchaseHandler = new DSD(adapter, priceRetriever, pointOfSale);
			adapter.HC();
		}

		public bool EB()
		{
			return true;
		}

		public void Dispose()
		{
			purchaseHandler.Dispose();
		}

		public BW HB()
		{
			return new CW();
		}

		public void GB(FX product)
		{
			// This request passes no callbacks; DSD later passes its own through FB.
			priceRetriever.FB();
			purchaseHandler.HB(product);
		}

		public void IB()
		{
			if (storeAdapter.GC)
			{
				priceRetriever.FB();
			}
		}

		private void OnPurchasesRetrieved(IList<string> productIds)
		{
			foreach (string item in productIds)
			{
				BD.AD.OC(new US(item));
			}
		}

		private void OnStoreConnected()
		{
			priceRetriever.FB();
			storeAdapter.KC();
		}
	}
}
