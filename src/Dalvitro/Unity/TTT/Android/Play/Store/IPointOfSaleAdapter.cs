/*
 * Store bridge contract in which calls start native operations. Their outcomes arrive later as the
 * events below, not as return values.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Models;



namespace Dalvitro.Unity.TTT.Android.Play.Store
{
	public interface IPointOfSaleAdapter
	{
		event Action PriceRetrievalFailed;
		event Action<IList<InAppPurchase>> PricesRetrieved;
		event Action<IList<string>> PurchasesRetrieved;
		event Action StoreConnected;
		event Action TransactionCancelled;
		event Action TransactionFailed;
		event Action<TransactionDetails> TransactionSucceeded;
		event Action<string> UserAlreadyOwnsProduct;

		bool IsConnected { get; }

		void Connect();
		void Purchase(string productId, string devPayload);
		void RetrievePrices();
		void RetrievePurchases();
	}
}
