/*
 * Runs one purchase at a time, keyed on currentRequest. HB accepts a request only when none is
 * active and asks it for confirmation. On confirmation the view starts the purchase, which checks
 * the connection and prices before sending it to the point of sale. Transaction events are ignored
 * unless a request is active. Success or "already owned" posts an IS message, closes the view and
 * clears the request. Cancellation asks for confirmation again. A failure shows a view prompt, and
 * acknowledging it aborts and clears the request.
 */
using System;
using Dalvitro.Unity.TTT.Runtime.Services;
using Lanrimex.Unity.Core;
using Lanrimex.Unity.Core.Commons;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class RUD : IDisposable
	{
		private readonly NUD pointOfSale;
		private readonly PUD priceRetriever;
		private readonly YDB pointOfSaleView;
		private VEB currentRequest;

		public RUD(NUD a, PUD b, YDB c)
		{
			pointOfSale = a;
			priceRetriever = b;
			pointOfSaleView = c;

			a.CC += OnTransactionCancelled;
			a.EC += OnTransactionSucceeded;
			a.DC += OnTransactionFailed;
			a.FC += OnUserAlreadyOwnsProduct;
		}

		private static void LogEvent(string category, string productId)
		{
			try
			{
				GQB.EB(category + " - " + productId.ToUpper());
			}
			catch (Exception ex)
			{
				GQB.CB(ex);
			}
		}

		private static void LogTransaction(QUD result, VEB request)
		{
			string productId = result.DB.ToUpper();
			string transactionDetails = result.CB;
			// A missing price is logged as 0 and a missing currency as "???".
			uint? price = request.KB ?? 0;
			string currency = request.JB ?? "???";
			string productInfo1 = productId;
			string productInfo2 = productId;
			GQB.FB(transactionDetails, price.Value, currency, productInfo1, productInfo2);
		}
		
		private bool HasRequest { get { return currentRequest != null; } }

		public void Dispose()
		{
			pointOfSale.CC -= OnTransactionCancelled;
			pointOfSale.EC -= OnTransactionSucceeded;
			pointOfSale.DC -= OnTransactionFailed;
			pointOfSale.FC -= OnUserAlreadyOwnsProduct;
		}

		public void HB(VEB a)
		{
			// This is logged even when the request is then dropped because another is already
			// active.
			LogEvent("PoS", a.LB);

			if (HasRequest)
			{
				return;
			}

			currentRequest = a;
			// PB receives the confirm and decline handlers; each one re-checks HasRequest, since
			// the request may have been cleared by then.
			a.PB(OnRequestConfirmed, OnRequestDeclined);
		}

		private void OnPurchaseUnavailable()
		{
			currentRequest.QB();
			pointOfSaleView.IB(AbortRequest);
		}

		private void OnRequestConfirmed()
		{
			if (!HasRequest)
			{
				return;
			}

			GQB.DQB.SPB.AB(currentRequest.LB);

			currentRequest.MB();

			pointOfSaleView.EB(StartPurchase);
		}

		private void OnRequestDeclined()
		{
			if (!HasRequest)
			{
				return;
			}

			GQB.DQB.SPB.CB(currentRequest.LB);

			currentRequest.OB();

			ClearRequest();
		}

		private void OnTransactionCancelled()
		{
			if (!HasRequest)
			{
				return;
			}

			GQB.DQB.SPB.BB(currentRequest.LB);

			pointOfSaleView.FB();

			// The request is kept and confirmation is asked for again, so the user can retry or
			// decline.
			currentRequest.PB(OnRequestConfirmed, OnRequestDeclined);
		}

		private void OnTransactionFailed()
		{
			if (!HasRequest)
			{
				return;
			}

			currentRequest.QB();

			GQB.DQB.SPB.DB(currentRequest.LB);

			GQB.EB("PoS - Play Rejects Sale");

			pointOfSaleView.JB(OnRejectionAcknowledged);
		}

		private void OnTransactionSucceeded(QUD result)
		{
			if (!HasRequest)
			{
				return;
			}

			ZC.YC.OC(new IS(result.DB));
			LogTransaction(result, currentRequest);

			GQB.DQB.SPB.FB(result.DB.ToUpper());

			pointOfSaleView.FB();

			currentRequest.SB();

			ClearRequest();
		}

		private void OnUserAlreadyOwnsProduct(string productId)
		{
			if (!HasRequest)
			{
				return;
			}

			ZC.YC.OC(new IS(productId));

			pointOfSaleView.FB();

			currentRequest.SB();

			ClearRequest();
		}

		private void ClearRequest()
		{
			currentRequest = null;
		}

		private void AbortRequest()
		{
			currentRequest.NB();
			ClearRequest();
		}

		private void StartPurchase()
		{
			try
			{
				if (pointOfSale.GC)
				{
					// With prices cached, SendPurchase runs at once; otherwise it waits for the
					// fetch. A disconnected store, a failed fetch or a thrown exception leads to
					// OnPurchaseUnavailable, whose view prompt aborts the request.
					priceRetriever.FB(SendPurchase, OnPurchaseUnavailable);
				}
				else
				{
					OnPurchaseUnavailable();
				}
			}
			catch (Exception e)
			{
				FL.IB(e);
				OnPurchaseUnavailable();
			}
		}

		private void SendPurchase()
		{
			pointOfSale.IC(currentRequest.LB);
		}

		private void OnRejectionAcknowledged()
		{
			currentRequest.NB();
			ClearRequest();
		}
	}
}
