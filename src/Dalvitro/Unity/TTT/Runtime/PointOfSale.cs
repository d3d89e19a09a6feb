/*
 * Defines the point-of-sale contract and PUD, which stops requesting prices once one retrieval has
 * succeeded. PUD reports each request through an optional success or failure callback. It
 * subscribes to the price events on construction and unsubscribes on Dispose.
 */
using System;
using System.Linq;
using Dalvitro.Unity.TTT.Entities;
using Dalvitro.Unity.TTT.Runtime.Pricing;
using Lanrimex.Unity.Core.Commons;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface NUD
	{
		event Action YB;
		event Action<System.Collections.Generic.IList<JEB>> ZB;
		event Action<System.Collections.Generic.IList<string>> AC;
		event Action BC;
		event Action CC;
		event Action DC;
		event Action<QUD> EC;
		event Action<string> FC;

		bool GC { get; }
		void HC();
		void IC(string a);
		void JC();
		void KC();
	}

	public sealed class PUD : IDisposable
	{
		private readonly NUD pointOfSale;
		private Action onFailure;
		private Action onSuccess;
		private bool pricesRetrieved;

		public PUD(NUD a)
		{
			pointOfSale = a;
			a.YB += OnPriceRetrievalFailed;
			a.ZB += OnPricesRetrieved;
		}

		public bool EB
		{
			get { return pricesRetrieved; }
			private set { pricesRetrieved = value; }
		}

		public void Dispose()
		{
			pointOfSale.YB -= OnPriceRetrievalFailed;
			pointOfSale.ZB -= OnPricesRetrieved;
		}

		public void FB(Action a = null, Action b = null)
		{
			FL.IB("PriceRetriever.Retrieve  " + EB);

			if (EB)
			{
				ZF.BB(a);
			}
			else if (!pointOfSale.GC)
			{
				ZF.BB(b);
			}
			else
			{
				// Only one pending pair is kept, so a second FB call while a fetch is in flight
				// replaces the first caller's callbacks.
				onSuccess = a;
				onFailure = b;
				pointOfSale.JC();
			}
		}

		private void OnPriceRetrievalFailed()
		{
			// Both fields are cleared before the callback runs, so a callback that calls FB again
			// can store a fresh pair without it being wiped.
			Action callback = onFailure;
			onFailure = null;
			onSuccess = null;
			ZF.BB(callback);
		}

		private void OnPricesRetrieved(System.Collections.Generic.IList<JEB> prices)
		{
			FL.IB("PriceRetriever.OnPricesRetrieved  " + prices.Count);

			// Posts the retrieved prices as an FS message before the cached flag is set and the
			// success callback runs.
			ZC.YC.OC(new FS(prices));

			EB = true;
			onFailure = null;
			Action action = onSuccess;
			onSuccess = null;
			ZF.BB(action);
		}
	}
}
