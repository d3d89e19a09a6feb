/*
 * Handles the skin tab in the pause context. A tapped skin is shown at once, unavailable skins are
 * reverted to the current one, locked skins start a point-of-sale purchase and other skins become
 * the player's skin. While a purchase is running, every OnlineInvitationVetoEvent is vetoed. The
 * constructor starts price retrieval and ties the event subscription to disposeToken.
 */
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using System;

namespace Dalvitro.Unity.TTT.UI.BatSkinSelector.Tab
{
    public class SkinTabPausePresenter : SkinTabPresenter
    {
        private readonly IPlayer player;
        private readonly IPointOfSale pointOfSale;
        /// <summary>
        /// True from the start of Purchase until its last callback runs.
        /// </summary>
        private bool shouldVetoOnlineInvitation;

        public SkinTabPausePresenter(IPlayer player, IPointOfSale pointOfSale, Action onSkinTabRequested)
            : base(onSkinTabRequested)
        {
            this.player = player;
            this.pointOfSale = pointOfSale;

            pointOfSale.RetrievePrices();

            Eventing.SubscribeToEvent<OnlineInvitationVetoEvent>(OnOnlineInvitationReceived, disposeToken);
        }

        public override void RequestUpdateBat(BatSkinVM batSkinVm)
        {
            // The view changes before any check, so an unavailable or locked skin appears briefly,
            // or for the whole purchase.
            View.UpdateSelectedBat(batSkinVm);
            if (batSkinVm.Unavailable)
            {
                // Restores the skin from SetInitialSkin or the last successful choice.
                View.UpdateSelectedBat(currentBatSkinVm);
                return;
            }

            if (batSkinVm.State == BatSkin.States.Locked)
            {
                Purchase(batSkinVm);
                return;
            }

            View.PlayClickSound();
            currentBatSkinVm = batSkinVm;
            player.SkinId = currentBatSkinVm.Id;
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

            // Captured by the callbacks; set by the success action and read by the closing one.
            var hasSucceeded = false;

            // The third callback records the purchase and equips the skin. The fourth shows
            // currentBatSkinVm again, which is still the old skin unless the third ran. The last
            // one lifts the veto, returns the view and refreshes the sticker only on success.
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
