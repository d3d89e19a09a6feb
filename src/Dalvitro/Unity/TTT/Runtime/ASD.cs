/*
 * Connects a Java store object to C# events. The constructor gives every event field a static
 * no-op handler and registers a handler for each named Java callback through QNF.JB.HB. It then
 * creates the Java object and passes it the product ids. The public methods forward requests to
 * static Java methods. Java callbacks arrive as string arrays, are turned into typed values and
 * are raised on the matching event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ASD : ZRD
	{
		/// <summary>
		/// Each delegate field backs one event below and is never null after construction, because
		/// the constructor seeds it with a no-op.
		/// </summary>
		private Action priceRetrievalFailed;

		private Action<IList<WW>> pricesRetrieved;

		private Action<IList<string>> purchasesRetrieved;

		private Action storeConnected;

		private Action transactionCancelled;

		private Action transactionFailed;

		private Action<CSD> transactionSucceeded;

		private Action<string> alreadyOwned;

		private readonly AndroidJavaObject javaStore;

		public event Action YB
		{
			add
			{
				priceRetrievalFailed += value;
			}
			remove
			{
				priceRetrievalFailed -= value;
			}
		}

		public event Action<IList<WW>> ZB
		{
			add
			{
				pricesRetrieved += value;
			}
			remove
			{
				pricesRetrieved -= value;
			}
		}

		public event Action<IList<string>> AC
		{
			add
			{
				purchasesRetrieved += value;
			}
			remove
			{
				purchasesRetrieved -= value;
			}
		}

		public event Action BC
		{
			add
			{
				storeConnected += value;
			}
			remove
			{
				storeConnected -= value;
			}
		}

		public event Action CC
		{
			add
			{
				transactionCancelled += value;
			}
			remove
			{
				transactionCancelled -= value;
			}
		}

		public event Action DC
		{
			add
			{
				transactionFailed += value;
			}
			remove
			{
				transactionFailed -= value;
			}
		}

		public event Action<CSD> EC
		{
			add
			{
				transactionSucceeded += value;
			}
			remove
			{
				transactionSucceeded -= value;
			}
		}

		public event Action<string> FC
		{
			add
			{
				alreadyOwned += value;
			}
			remove
			{
				alreadyOwned -= value;
			}
		}

		/// <summary>
		/// Reads a bool from the static Java method f on every access; nothing is cached.
		/// </summary>
		public bool GC => javaStore.CallStatic<bool>("f");

		public ASD(string[] productIds)
		{
			// Seeding each field with a no-op lets the Java_On handlers invoke it without a null
			// check. Subscribers cannot remove the private no-ops.
			if (priceRetrievalFailed == null)
			{
				priceRetrievalFailed = OnPriceRetrievalFailedDummy;
			}
			if (pricesRetrieved == null)
			{
				pricesRetrieved = OnPricesRetrievedDummy;
			}
			if (purchasesRetrieved == null)
			{
				purchasesRetrieved = OnPurchasesRetrievedDummy;
			}
			if (storeConnected == null)
			{
				storeConnected = OnStoreConnectedDummy;
			}
			if (transactionCancelled == null)
			{
				transactionCancelled = OnTransactionCancelledDummy;
			}
			if (transactionFailed == null)
			{
				transactionFailed = OnTransactionFailedDummy;
			}
			if (transactionSucceeded == null)
			{
				transactionSucceeded = OnTransactionSucceededDummy;
			}
			if (alreadyOwned == null)
			{
				alreadyOwned = OnTransactionAlreadyOwnedDummy;
			}
			// JNI calls need the current thread attached to the Java VM, so this comes before the
			// Java object is created and called.
			AndroidJNI.AttachCurrentThread();
			QNF.JB.HB("StoreConnected", new Action<string[]>(Java_OnStoreConnected));
			QNF.JB.HB("PriceRetrievalFailed", new Action<string[]>(Java_OnPriceRetrievalFailed));
			QNF.JB.HB("PricesRetrieved", new Action<string[]>(Java_OnPricesRetrieved));
			QNF.JB.HB("PurchasesRetrieved", new Action<string[]>(Java_OnPurchasesRetrieved));
			QNF.JB.HB("TransactionCancelled", new Action<string[]>(Java_OnTransactionCancelled));
			QNF.JB.HB("TransactionFailed", new Action<string[]>(Java_OnTransactionFailed));
			QNF.JB.HB("TransactionSucceeded", new Action<string[]>(Java_OnTransactionSucceeded));
			QNF.JB.HB("UserAlreadyOwnsProduct", new Action<string[]>(Java_OnTransactionAlreadyOwned));
			// For example, ids {"a", "b"} become "a|b", which is the single string handed to Java
			// method a.
			string text = string.Join("|", productIds);
			javaStore = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.as", new object[0]);
			javaStore.CallStatic("a", text);
		}

		public void HC()
		{
			javaStore.CallStatic("d");
		}

		public void IC(string productId)
		{
			// Java method b is called here with a product id and in JC with no arguments, so the
			// argument count selects a different Java method.
			javaStore.CallStatic("b", productId);
		}

		public void JC()
		{
			TL.IB("Unity: PointOfSaleAdapter.RetrievePrices");
			javaStore.CallStatic("b");
		}

		public void KC()
		{
			TL.IB("Unity: PointOfSaleAdapter.RetrievePurchases");
			javaStore.CallStatic("c");
		}

		private void Java_OnPriceRetrievalFailed(string[] args)
		{
			priceRetrievalFailed();
		}

		private void Java_OnPricesRetrieved(string[] args)
		{
			TL.IB("Unity: OnPricesRetrieved");
			List<WW> list = new List<WW>();
			try
			{
				string[] parts;
				// Each entry has the form id`price`currency. For example, "gold`199`USD" gives
				// product gold, price 199 and currency USD. An entry with fewer than three parts
				// throws IndexOutOfRangeException. An empty args array yields an empty list.
				foreach (string text in args)
				{
					parts = text.Split('`');
					string productId = parts[0];
					// NumberStyles.Any lets the current culture's group separators and currency
					// symbol through, so "1,299" parses as 1299 under an English culture. A
					// non-numeric value throws FormatException and a negative one throws
					// OverflowException.
					uint price = uint.Parse(parts[1], System.Globalization.NumberStyles.Any);
					string currency = parts[2];
					list.Add(new WW(productId, price, currency));
				}
			}
			catch (Exception ex)
			{
				// A single malformed entry discards the whole batch, and priceRetrievalFailed is
				// raised instead of pricesRetrieved.
				TL.KB("PointOfSaleAdapter.OnPricesRetrieved: " + ex);
				priceRetrievalFailed();
				return;
			}
			pricesRetrieved(list);
		}

		private void Java_OnPurchasesRetrieved(string[] args)
		{
			TL.IB("PointOfSaleAdapter.OnPurchasesRetrieved:  {0}", args.Length);
			// The raw string array is passed on as the IList<string>.
			purchasesRetrieved(args);
		}

		private void Java_OnStoreConnected(string[] args)
		{
			storeConnected();
		}

		private void Java_OnTransactionCancelled(string[] args)
		{
			transactionCancelled();
		}

		private void Java_OnTransactionFailed(string[] args)
		{
			TL.IB("PointOfSaleAdapter.OnTransactionFailed");
			transactionFailed();
		}

		private void Java_OnTransactionSucceeded(string[] args)
		{
			// CSD takes the first value as DB and the second as CB.
			transactionSucceeded(new CSD(args));
		}

		private void Java_OnTransactionAlreadyOwned(string[] args)
		{
			// Expects at least one value; an empty array throws IndexOutOfRangeException.
			alreadyOwned(args[0]);
		}

		/// <summary>
		/// These are the default handlers that the constructor assigns.
		/// </summary>
		private static void OnPriceRetrievalFailedDummy()
		{
		}

		private static void OnPricesRetrievedDummy(IList<WW> prices)
		{
		}

		private static void OnPurchasesRetrievedDummy(IList<string> productIds)
		{
		}

		private static void OnStoreConnectedDummy()
		{
		}

		private static void OnTransactionCancelledDummy()
		{
		}

		private static void OnTransactionFailedDummy()
		{
		}

		private static void OnTransactionSucceededDummy(CSD transaction)
		{
		}

		private static void OnTransactionAlreadyOwnedDummy(string productId)
		{
		}
	}
}
