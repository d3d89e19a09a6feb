/*
 * Bridges the Play store Java adapter to C# events. Commands are static Java calls. Results arrive
 * as named native callbacks with string arguments, which are converted and re-raised through the
 * private delegates below. The constructor subscribes to every callback name before initialising
 * the Java side with the product ids, so an early callback is not lost.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models;
using UnityEngine;
using Lanrimex.Unity.Core.Natives;

namespace Dalvitro.Unity.TTT.Android.Play.Store
{
	public class PointOfSaleAdapter : IPointOfSaleAdapter
	{
		private readonly AndroidJavaObject jniClass;

		/// <summary>
		/// Each delegate starts as a no-op, so the handlers can call Invoke directly even when
		/// nothing has subscribed.
		/// </summary>
		private Action priceRetrievalFailed = () => { };
		private Action<IList<InAppPurchase>> pricesRetrieved = r => { };
		private Action<IList<string>> purchasesRetrieved = r => { };
		private Action storeConnected = () => { };
		private Action transactionCancelled = () => { };
		private Action transactionFailed = () => { };
		private Action<TransactionDetails> transactionSucceeded = r => { };
		private Action<string> userAlreadyOwnsProduct = r => { };

		#region Java Method Names

		private const string className = "uk.co.lanrimex.TableTennisTouch.PlayPlugin.Adapters.PointOfSaleAdapter";
		private const string connect = "Connect";
		private const string isConnected = "IsConnected";
		private const string initialiseFromUnity = "InitialiseFromUnity";
		private const string purchase = "Purchase";
		private const string retrievePrices = "RetrievePrices";
		private const string retrievePurchases = "RetrievePurchases";

		#endregion

		public PointOfSaleAdapter(string[] ids)
		{
			AndroidJNI.AttachCurrentThread();

			NativeCallbackHandler.Instance.Subscribe("StoreConnected", OnStoreConnected);
			NativeCallbackHandler.Instance.Subscribe("PriceRetrievalFailed", OnPriceRetrievalFailed);
			NativeCallbackHandler.Instance.Subscribe("PricesRetrieved", OnPricesRetrieved);
			NativeCallbackHandler.Instance.Subscribe("PurchasesRetrieved", OnPurchasesRetrieved);
			NativeCallbackHandler.Instance.Subscribe("TransactionCancelled", OnTransactionCancelled);
			NativeCallbackHandler.Instance.Subscribe("TransactionFailed", OnTransactionFailed);
			NativeCallbackHandler.Instance.Subscribe("TransactionSucceeded", OnTransactionSucceeded);
			NativeCallbackHandler.Instance.Subscribe("UserAlreadyOwnsProduct", OnUserAlreadyOwnsProduct);

			// Product ids are sent as one pipe-separated string. For example, ["a", "b"] becomes
			// "a|b".
			var iaps = string.Join("|", ids);

			jniClass = new AndroidJavaObject(className);
			jniClass.CallStatic(initialiseFromUnity, iaps);
		}

		/// <summary>
		/// The public events are custom accessors over the delegate fields, so the native callback
		/// handlers can raise them.
		/// </summary>
		public event Action PriceRetrievalFailed
		{
			add { priceRetrievalFailed += value; }
			remove { priceRetrievalFailed -= value; }
		}

		public event Action<IList<InAppPurchase>> PricesRetrieved
		{
			add { pricesRetrieved += value; }
			remove { pricesRetrieved -= value; }
		}

		public event Action StoreConnected
		{
			add { storeConnected += value; }
			remove { storeConnected -= value; }
		}

		public event Action<IList<string>> PurchasesRetrieved
		{
			add { purchasesRetrieved += value; }
			remove { purchasesRetrieved -= value; }
		}

		public event Action TransactionCancelled
		{
			add { transactionCancelled += value; }
			remove { transactionCancelled -= value; }
		}

		public event Action TransactionFailed
		{
			add { transactionFailed += value; }
			remove { transactionFailed -= value; }
		}

		public event Action<TransactionDetails> TransactionSucceeded
		{
			add { transactionSucceeded += value; }
			remove { transactionSucceeded -= value; }
		}

		public event Action<string> UserAlreadyOwnsProduct
		{
			add { userAlreadyOwnsProduct += value; }
			remove { userAlreadyOwnsProduct -= value; }
		}

		/// <summary>
		/// The Java side is asked on every read, so the value reflects the current connection
		/// rather than a cached one.
		/// </summary>
		public bool IsConnected
		{
			get { return jniClass.CallStatic<bool>(isConnected); }
		}

		public void Connect()
		{
			jniClass.CallStatic(connect);
		}

		public void Purchase(string productId, string devPayload)
		{
			jniClass.CallStatic(purchase, productId, devPayload);
		}

		public void RetrievePrices()
		{
			M.Log("Unity: PointOfSaleAdapter.RetrievePrices");
			jniClass.CallStatic(retrievePrices);
		}

		public void RetrievePurchases()
		{
			M.Log("Unity: PointOfSaleAdapter.RetrievePurchases");
			jniClass.CallStatic(retrievePurchases);
		}

		private void OnPriceRetrievalFailed(string[] args)
		{
			priceRetrievalFailed.Invoke();
		}

		/// <summary>
		/// Each argument is parsed as productId`cost`currency. For example, "p1`199`USD" gives id
		/// "p1", cost 199 and code "USD". Any parse error, such as a missing field or a non-numeric
		/// cost, drops the whole list and raises PriceRetrievalFailed.
		/// </summary>
		private void OnPricesRetrieved(string[] args)
		{
			M.Log("Unity: OnPricesRetrieved");
			var list = new List<InAppPurchase>();

			try
			{
				foreach (var arg in args)
				{
					var charSeparator = new[] {'`'};
					var split = arg.Split(charSeparator);
					var productId = split[0];
					var cost = uint.Parse(split[1], NumberStyles.Any);
					var ccyCode = split[2];
				
					list.Add(new InAppPurchase(productId, cost, ccyCode));
				}
			}
			catch (Exception e)
			{
				M.LogError("PointOfSaleAdapter.OnPricesRetrieved: " + e);
				priceRetrievalFailed.Invoke();
				return;
			}

			pricesRetrieved.Invoke(list);
		}

		/// <summary>
		/// The raw argument array is passed on as the list of owned product ids.
		/// </summary>
		private void OnPurchasesRetrieved(string[] args)
		{
			M.Log("PointOfSaleAdapter.OnPurchasesRetrieved:  {0}", args.Length);
			purchasesRetrieved.Invoke(args);
		}

		private void OnStoreConnected(string[] args)
		{
			storeConnected.Invoke();
		}

		private void OnTransactionCancelled(string[] args)
		{
			transactionCancelled.Invoke();
		}

		private void OnTransactionFailed(string[] args)
		{
			M.Log("PointOfSaleAdapter.OnTransactionFailed");
			transactionFailed.Invoke();
		}

		/// <summary>
		/// Arguments are read by position. See TransactionDetails.
		/// </summary>
		private void OnTransactionSucceeded(string[] args)
		{
			transactionSucceeded.Invoke(new TransactionDetails(args));
		}

		private void OnUserAlreadyOwnsProduct(string[] args)
		{
			userAlreadyOwnsProduct.Invoke(args[0]);
		}
	}
}
