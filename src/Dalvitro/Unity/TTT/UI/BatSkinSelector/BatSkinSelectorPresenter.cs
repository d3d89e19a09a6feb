/*
 * Runs the bat skin picker: choosing an unlocked skin applies it to the player at once, while
 * choosing a locked skin sends a purchase request to the point of sale and applies it only from
 * the request's success callback. While a purchase is under way, online invitation veto events are
 * vetoed. Closing animates the view out, then disposes and calls the close callback.
 */
using System;
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.UI.BatSkinSelector
{
	public class BatSkinSelectorPresenter : Presenter<IBatSkinSelectorPresentable>
	{
		private readonly Action onClosed;
		private readonly IPlayer player;
		private readonly IPointOfSale pointOfSale;
		/// <summary>
		/// Last skin applied to the player; first set by SetInitialSkin and shown again when the
		/// view is reverted.
		/// </summary>
		private BatSkinVM currentBatSkinVm;
		private bool shouldVetoOnlineInvitation;


		public BatSkinSelectorPresenter(IPlayer player, IPointOfSale pointOfSale, Action onClose) : base(true)
		{
			this.player = player;
			this.pointOfSale = pointOfSale;

			onClosed = onClose;

			pointOfSale.RetrievePrices();
			Eventing.SubscribeToEvent<OnlineInvitationVetoEvent>(OnOnlineInvitationReceived, DisposeToken);
		}

		public void RequestClose()
		{
			Close(View.AnimateOut);
		}

		public void RequestUpdateBat(BatSkinVM batSkinVm)
		{
			View.UpdateSelectedBat(batSkinVm);
			// An unavailable skin is always locked, so after the view reverts, the purchase path
			// below still runs.
			if (batSkinVm.Unavailable)
			{
				View.UpdateSelectedBat(currentBatSkinVm);
			}

			// Locked skins go to the store and are not applied to the player until the
			// purchase succeeds.
			if (batSkinVm.State == BatSkin.States.Locked)
			{
				Purchase(batSkinVm);
				return;
			}

			View.PlayClickSound();
			currentBatSkinVm = batSkinVm;
			player.SkinId = currentBatSkinVm.Id;
		}

		public void SetInitialSkin(BatSkinVM batSkinVm)
		{
			currentBatSkinVm = batSkinVm;
		}

		private void Close(Action<Action> action)
		{
			Start.With(action)
				.Then(() =>
				{
					AutoDisposeIfRequired();
					onClosed();
				})
				.Run(null);
		}

		private void OnOnlineInvitationReceived(OnlineInvitationVetoEvent e)
		{
			if (shouldVetoOnlineInvitation)
			{
				e.Veto();
			}
		}

		private void Purchase(BatSkinVM batSkinVm)
		{
			shouldVetoOnlineInvitation = true;
			View.ClearForPointOfSale();

			// Captured by the callbacks so that the final one knows whether the success callback
			// ran.
			bool hasSucceeded = false;

			var request = new PurchaseRequest(
				batSkinVm.StoreId,
				batSkinVm.Price,
				batSkinVm.CcyCode,
				() => View.CreatePointOfSaleOfferDialog(batSkinVm),
				() => View.CreatePointOfSaleSuccessDialog(batSkinVm),
				() =>
				{
					hasSucceeded = true;
					currentBatSkinVm = batSkinVm;
					player.SkinId = currentBatSkinVm.Id;
				},
				() => View.UpdateSelectedBat(currentBatSkinVm),
				() =>
				{
					// Final callback: lets invitations through again, restores the view, and marks
					// the bat as bought only on success.
					shouldVetoOnlineInvitation = false;
					View.ReturnFromPointOfSale();
					if (hasSucceeded)
					{
						View.UpdatePurchasedBat(batSkinVm);
					}
				});

			pointOfSale.Process(request);
		}
	}
}
