// Stands in for the Java side of the Android plugin: the Play store lists the products at no price and answers unpaid; only a test may set Paid.
using System;
using System.Collections.Generic;

namespace AndroidPlugins
{
	public class PointOfSaleAdapter
	{
		public static bool Paid;

		private static readonly List<string> owned = new List<string>();
		private static string[] products = new string[0];
		private static bool connected;

		public static void InitialiseFromUnity(string productIds)
		{
			products = productIds.Split('|', StringSplitOptions.RemoveEmptyEntries);
			connected = false;
		}

		public static void Connect()
		{
			connected = true;
			Send("StoreConnected");
		}

		public static bool IsConnected()
		{
			return connected;
		}

		public static void Purchase(string productId, string devPayload)
		{
			if (!Paid)
			{
				Send("TransactionFailed");
				return;
			}
			if (owned.Contains(productId))
			{
				Send("UserAlreadyOwnsProduct|" + productId);
				return;
			}
			owned.Add(productId);
			Send("TransactionSucceeded|" + productId + "|" + Guid.NewGuid() + "|" + Guid.NewGuid());
		}

		public static void RetrievePrices()
		{
			var fields = new List<string> { "PricesRetrieved" };
			foreach (var product in products)
			{
				fields.Add(product + "`0`XXX");
			}
			Send(string.Join("|", fields));
		}

		public static void RetrievePurchases()
		{
			var fields = new List<string> { "PurchasesRetrieved" };
			fields.AddRange(owned);
			Send(string.Join("|", fields));
		}

		private static void Send(string message)
		{
			UnityPlayer.UnitySendMessage("NativeCallbackHandler", "Call", message);
		}
	}
}
