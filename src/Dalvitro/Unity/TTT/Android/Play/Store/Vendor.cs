/*
 * Runs one purchase at a time, with the request field marking that a purchase is in progress. The
 * flow is: offer dialog, acceptance, a new developer payload, a blocking "connecting" view, making
 * sure prices are loaded, then the native purchase. Adapter events then finish the request. A
 * successful transaction is checked through Adjust purchase verification before the purchase is
 * broadcast. Every handler ignores events that arrive when no request is active.
 */
using System;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Adjust;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Android.AdjustPurchase;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Services.Adjust;
using UnityEngine;
using Lanrimex.Core.Security;
using com.adjust.sdk.purchase;

namespace Dalvitro.Unity.TTT.Android.Play.Store
{
	public class Vendor : IDisposable
	{
		private readonly IPointOfSaleAdapter adapter;
		private readonly PriceRetriever priceRetriever;
		private readonly IPointOfSaleView view;
		private readonly AdjustPurchaseAdapterAndroid adjustPurchaseAdapter;

		/// <summary>
		/// Non-null only between OfferProduct and ResetRequest. While set, further offers are
		/// ignored.
		/// </summary>
		private PurchaseRequest request;
		/// <summary>
		/// Generated when the offer is accepted. It is sent both with the purchase and with the
		/// later verification call.
		/// </summary>
		private string devPayload;

		public Vendor(IPointOfSaleAdapter adapter, PriceRetriever priceRetriever, IPointOfSaleView view,
			AdjustPurchaseAdapterAndroid purchaseAdapter)
		{
			this.adapter = adapter;
			this.priceRetriever = priceRetriever;
			this.view = view;
			adjustPurchaseAdapter = purchaseAdapter;
			adapter.TransactionCancelled += OnTransactionCancelled;
			adapter.TransactionSucceeded += OnTransactionSucceeded;
			adapter.TransactionFailed += OnTransactionFailed;
			adapter.UserAlreadyOwnsProduct += OnUserAlreadyOwnsProduct;
		}

		private bool ProcessingRequest
		{
			get { return request != null; }
		}

		/// <summary>
		/// The id joins the purchase GUID with the current Unix time. The Encryptor is given the
		/// raw string and this id, so each purchase yields a different payload.
		/// </summary>
		static private string CreateDeveloperPayload(string productId, string purchaseId)
		{
			var id = purchaseId + "_" + DateTimeExtensions.ToUnixTimestamp(DateTime.UtcNow);
			var raw = "DEVELOPER_PAYLOAD_SECRET" +
			          SystemInfo.deviceModel + productId;
			var payload = new Encryptor(1).Encrypt(raw, id);

			return payload;
		}

		private static void TrackScreen(string type, string productId)
		{
			Track.Screen(type + " - " + productId.ToUpper());
		}

		public void Dispose()
		{
			adapter.TransactionCancelled -= OnTransactionCancelled;
			adapter.TransactionSucceeded -= OnTransactionSucceeded;
			adapter.TransactionFailed -= OnTransactionFailed;
			adapter.UserAlreadyOwnsProduct -= OnUserAlreadyOwnsProduct;
		}

		public void OfferProduct(PurchaseRequest req)
		{
			// Screen tracking happens even when the offer is then ignored because another request
			// is active.
			TrackScreen("PoS", req.ProductId);

			if (ProcessingRequest)
			{
				return;
			}

			request = req;
			req.DisplayOfferDialog(OnOfferAccepted, OnOfferDeclined);
		}

		/// <summary>
		/// Marks the request failed, shows the unavailable message, and completes and clears the
		/// request only after the message closes.
		/// </summary>
		private void StoreUnavailable()
		{
			request.Failed ();
			view.StoreUnavailable(() =>
				{
					request.Completed ();
					ResetRequest ();
				});
		}

		private void OnOfferAccepted()
		{
			if (ProcessingRequest == false)
			{
				return;
			}

			request.Accepted();

			devPayload = CreateDeveloperPayload(request.ProductId, Guid.NewGuid().ToString());

			// All store work runs inside the view's callback. Any exception there goes to
			// StoreUnavailable so the request is not left open.
			view.BlockWhilstConnectingToStore(() =>
			{
				try
				{
					if (adapter.IsConnected)
					{
						// Prices must be loaded before purchasing. If they cannot be fetched, the
						// store is treated as unavailable.
						priceRetriever.Retrieve(() => { adapter.Purchase(request.ProductId, devPayload); },
							StoreUnavailable);
					}
					else
					{
						StoreUnavailable();
					}
				}
				catch (Exception e)
				{
					M.Log(e.ToString());
					StoreUnavailable();
				}
			});
		}

		private void OnOfferDeclined()
		{
			if (ProcessingRequest == false)
			{
				return;
			}

			request.Declined();
			ResetRequest();
		}

		/// <summary>
		/// A cancelled purchase keeps the request active and shows the offer dialog again, so the
		/// user can retry or decline.
		/// </summary>
		private void OnTransactionCancelled()
		{
			if (ProcessingRequest == false)
			{
				return;
			}
			
			view.HideContactingStoreDialog();
			request.DisplayOfferDialog(OnOfferAccepted, OnOfferDeclined);
		}

		private void OnTransactionFailed()
		{
			if (ProcessingRequest == false)
			{
				return;
			}
			
			request.Failed();
			Track.Screen("PoS - Play Rejects Sale");
			view.TransactionFailed(() =>
			{
				request.Completed();
				ResetRequest();
			});
		}

		/// <summary>
		/// Verification is asynchronous. The request stays active until Adjust answers in
		/// OnPurchaseVerifiedByAdjust.
		/// </summary>
		private void OnTransactionSucceeded(TransactionDetails details)
		{
			if (ProcessingRequest == false)
			{
				return;
			}

			Action<PurchaseVerificationResponse> purchaseVerified =
				res => OnPurchaseVerifiedByAdjust(res, details);

			adjustPurchaseAdapter.VerifyPurchase(details.ProductId,
				details.PurchaseToken,
				devPayload,
				(ADJPVerificationInfo info) =>
				{
					var response = PurchaseVerificationResponse.CreateFromAdjustResponse(info);
					purchaseVerified(response);
				});
		}

		private void OnPurchaseVerifiedByAdjust(PurchaseVerificationResponse response,
			TransactionDetails details)
		{
			// Price 0 and an empty currency code are used when the request has no price.
			uint price = 0;
			var currencyCode = "";

			if (request.Price != null)
			{
				price = request.Price.GetValueOrDefault();
				currencyCode = request.CcyCode;
			}

			// Passed, NotVerified, Unknown and NotSupported all broadcast ProductPurchasedEvent.
			// Failed only reports fraud to the tracker.
			switch (response.State)
			{
				case PurchaseVerificationState.Passed:
					
					AdjustTracker.ProductPurchased (price, currencyCode, details.TransactionId);
					Eventing.BroadcastEvent(new ProductPurchasedEvent(details.ProductId));

					break;

				case PurchaseVerificationState.Failed:
					
					AdjustTracker.FraudulentPurchaseDetected();
									
					break;

				case PurchaseVerificationState.NotVerified:

					Eventing.BroadcastEvent(new ProductPurchasedEvent(details.ProductId));
					AdjustTracker.RevenueNotVerified();
					
					break;

				case PurchaseVerificationState.Unknown:

					Eventing.BroadcastEvent(new ProductPurchasedEvent(details.ProductId));
					AdjustTracker.RevenueUnknown();

					break;

				case PurchaseVerificationState.NotSupported:
					
					Eventing.BroadcastEvent(new ProductPurchasedEvent(details.ProductId));

					break;
			}
			
			// Whatever the verification state, the dialog is hidden, the request is told it
			// succeeded, and the request is cleared.
			view.HideContactingStoreDialog();
			request.Succeeded();
			ResetRequest();
		}
		#region Error Responses
		/// <summary>
		/// A product the user already owns is handled like a completed purchase, without any
		/// verification.
		/// </summary>
		private void OnUserAlreadyOwnsProduct(string productId)
		{
			if (ProcessingRequest == false)
			{
				return;
			}

			Eventing.BroadcastEvent(new ProductPurchasedEvent(productId));
			
			view.HideContactingStoreDialog();
			request.Succeeded();
			ResetRequest();
		}
		#endregion

		/// <summary>
		/// Clears both the request and its payload, so the next OfferProduct can start.
		/// </summary>
		private void ResetRequest()
		{
			request = null;
			devPayload = null;
		}
	}
}
