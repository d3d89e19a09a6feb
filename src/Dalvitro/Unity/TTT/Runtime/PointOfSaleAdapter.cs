/*
 * Connects the purchase flow to an Android point-of-sale adapter. OUD registers a handler for each
 * named message from the Java side and turns the string arguments into typed events. It forwards
 * the connect, purchase and retrieval commands as static Java calls. MUD subscribes to those
 * events and builds a PUD and an RUD over the same OUD, then asks it to connect. Once the store
 * reports a connection, MUD fetches prices and the ids of products already bought, posting one JS
 * message per id.
 */
using Dalvitro.Unity.TTT.Android.Runtime;
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class MUD : ACB, IDisposable
	{
		private readonly NUD pointOfSale;
		private readonly PUD priceRetriever;
		private readonly RUD purchaseRequester;

		public MUD(NUD a, AHB b)
		{
			pointOfSale = a;
			YDB pointOfSaleView = b.CreatePointOfSale();

			a.AC += OnPurchasesRetrieved;
			a.BC += OnStoreConnected;

			priceRetriever = new PUD(a);
			purchaseRequester = new RUD(a, priceRetriever, pointOfSaleView);

			// Connect is sent only after every subscription and both helpers exist.
			a.HC();
		}
		
		public bool EB()
		{
			return true;
		}
		
		public bool FB { get { return false; } }
		
		public void Dispose()
		{
			purchaseRequester.Dispose();
		}

		public OCB HB()
		{
			return new PCB();
		}

		/// <summary>
		/// Requests prices with no callbacks, then hands the request to RUD, which calls FB again
		/// with real callbacks when the purchase starts.
		/// </summary>
		public void GB(VEB a)
		{
			priceRetriever.FB(null, null);
			purchaseRequester.HB(a);
		}

		public void IB()
		{
			if (!pointOfSale.GC) return;

			priceRetriever.FB(null, null);
		}
		
		private void OnPurchasesRetrieved(System.Collections.Generic.IList<string> productIds)
		{
			foreach (string item in productIds)
			{
				ZC.YC.OC(new JS(item));
			}
		}
		
		private void OnStoreConnected()
		{
			priceRetriever.FB();
			pointOfSale.KC();
		}
	}

	public sealed class QUD
	{
		private string _transactionDetails;

		private string _productId;

		/// <summary>
		/// Arguments are positional: index 0 is the product id (DB) and index 1 the transaction
		/// details (CB). Any missing entry leaves its property null, so an empty array gives a QUD
		/// with both null.
		/// </summary>
		public QUD(string[] a)
		{
			if (a.Length > 0)
			{
				DB = a[0];
			}
			if (a.Length > 1)
			{
				CB = a[1];
			}
		}

		public string CB
		{
			get { return _transactionDetails; }
			private set { _transactionDetails = value; }
		}
		
		public string DB
		{
			get { return _productId; }
			private set { _productId = value; }
		}
	}

	public sealed class OUD : NUD
	{
		private static string AdapterClassName = "uk.co.lanrimex.TableTennisTouch.PlayPlugin.Adapters.PointOfSaleAdapter";

		private static string StoreConnectedMessage = "StoreConnected";
		private static string PriceRetrievalFailedMessage = "PriceRetrievalFailed";
		private static string PricesRetrievedMessage = "PricesRetrieved";
		private static string PurchasesRetrievedMessage = "PurchasesRetrieved";
		private static string TransactionCancelledMessage = "TransactionCancelled";
		private static string TransactionFailedMessage = "TransactionFailed";
		private static string TransactionSucceededMessage = "TransactionSucceeded";
		private static string UserAlreadyOwnsProductMessage = "UserAlreadyOwnsProduct";

		/// <summary>
		/// Each backing delegate starts out as an empty delegate, so the handlers below can invoke
		/// it with no null check even when nobody has subscribed.
		/// </summary>
		private Action priceRetrievalFailed = delegate { };
		private Action<IList<JEB>> pricesRetrieved = delegate { };
		private Action<IList<string>> purchasesRetrieved = delegate { };
		private Action storeConnected = delegate { };
		private Action transactionCancelled = delegate { };
		private Action transactionFailed = delegate { };
		private Action<QUD> transactionSucceeded = delegate { };
		private Action<string> userAlreadyOwnsProduct = delegate { };
		private readonly AndroidJavaObject adapter;

		public OUD(string[] a)
		{
			AndroidJNI.AttachCurrentThread();
			// Handlers are registered before the Java adapter is created, so they are in place
			// before any Java-side call is made.
			NHG.JB.HB(StoreConnectedMessage, OnStoreConnected);
			NHG.JB.HB(PriceRetrievalFailedMessage, OnPriceRetrievalFailed);
			NHG.JB.HB(PricesRetrievedMessage, OnPricesRetrieved);
			NHG.JB.HB(PurchasesRetrievedMessage, OnPurchasesRetrieved);
			NHG.JB.HB(TransactionCancelledMessage, OnTransactionCancelled);
			NHG.JB.HB(TransactionFailedMessage, OnTransactionFailed);
			NHG.JB.HB(TransactionSucceededMessage, OnTransactionSucceeded);
			NHG.JB.HB(UserAlreadyOwnsProductMessage, OnUserAlreadyOwnsProduct);

			// Product ids reach the Java side as one string, for example ["a","b"] becomes "a|b".
			String css = String.Join("|", a);

			adapter = new AndroidJavaObject(AdapterClassName);
			adapter.CallStatic("InitialiseFromUnity", css);
		}

		public event Action YB
		{
			add { priceRetrievalFailed += value; }
			remove { priceRetrievalFailed -= value; }
		}

		public event Action<IList<JEB>> ZB
		{
			add { pricesRetrieved += value; }
			remove { pricesRetrieved -= value; }
		}

		public event Action<IList<string>> AC
		{
			add { purchasesRetrieved += value; }
			remove { purchasesRetrieved -= value; }
		}

		public event Action BC
		{
			add { storeConnected += value; }
			remove { storeConnected -= value; }
		}

		public event Action CC
		{
			add { transactionCancelled += value; }
			remove { transactionCancelled -= value; }
		}

		public event Action DC
		{
			add { transactionFailed += value; }
			remove { transactionFailed -= value; }
		}

		public event Action<QUD> EC
		{
			add { transactionSucceeded += value; }
			remove { transactionSucceeded -= value; }
		}

		public event Action<string> FC
		{
			add { userAlreadyOwnsProduct += value; }
			remove { userAlreadyOwnsProduct -= value; }
		}

		public bool GC { get { return adapter.CallStatic<bool>("IsConnected"); } }

		public void HC()
		{
			adapter.CallStatic("Connect");
		}

		public void IC(string a)
		{
			adapter.CallStatic("Purchase", a);
		}

		public void JC()
		{
			FL.IB("Unity: PointOfSaleAdapter.RetrievePrices");

			adapter.CallStatic("RetrievePrices");
		}
		
		public void KC()
		{
			FL.IB("Unity: PointOfSaleAdapter.RetrievePurchases");

			adapter.CallStatic("RetrievePurchases");
		}

		private void OnPriceRetrievalFailed(string[] args)
		{
			priceRetrievalFailed();
		}

		private void OnPricesRetrieved(string[] args)
		{
			FL.IB("Unity: OnPricesRetrieved");

			List<JEB> data = new List<JEB>();

			try
			{
				foreach (string item in args)
				{
					// Each entry is split on backticks into product id, price and isoString; for
					// example "p1`199`X" gives JEB("p1", 199, "X"). NumberStyles.Any accepts
					// whitespace or a thousands separator, but a negative value or non-zero
					// fraction throws.
					string[] parts = item.Split('`');
					string productId = parts[0];
					uint price = uint.Parse(parts[1], NumberStyles.Any);
					string isoString = parts[2];
					data.Add(new JEB(productId, price, isoString));
				}
			}
			catch (Exception ex)
			{
				// One malformed entry, such as one with fewer than three parts, drops the whole
				// batch: neither the prices nor the failure event is raised.
				FL.KB("PointOfSaleAdapter.OnPricesRetrieved: " + ex);
				return;
			}
			pricesRetrieved(data);
		}
		
		private void OnPurchasesRetrieved(string[] args)
		{
			FL.IB("PointOfSaleAdapter.OnPurchasesRetrieved:  {0}", args.Length);

			purchasesRetrieved(args);
		}

		private void OnStoreConnected(string[] args)
		{
			storeConnected();
		}

		private void OnTransactionCancelled(string[] args)
		{
			transactionCancelled();
		}

		private void OnTransactionFailed(string[] args)
		{
			FL.IB("PointOfSaleAdapter.OnTransactionFailed");

			transactionFailed();
		}

		private void OnTransactionSucceeded(string[] args)
		{
			QUD data = new QUD(args);
			transactionSucceeded(data);
		}

		private void OnUserAlreadyOwnsProduct(string[] args)
		{
			// Expects at least one argument, the product id.
			userAlreadyOwnsProduct(args[0]);
		}
	}
}
