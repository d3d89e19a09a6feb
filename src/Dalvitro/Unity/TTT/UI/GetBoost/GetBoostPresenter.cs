/*
 * Runs a screen that offers a boost, either through a store purchase or a rewarded ad, and reports
 * through onClose whether a boost was gained. Both paths set the shared boostWasAwarded flag. When
 * it is set, the view animates the career's boost count and then closes. onClose is invoked only
 * from OnRequestedClose, after the exit animation.
 */
using System;
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Services.Adverts;
using Dalvitro.Unity.TTT.Services.Adverts.Limiters;

namespace Dalvitro.Unity.TTT.UI.GetBoost {
    public class GetBoostPresenter : Presenter<IGetBoostPresentable> {
        readonly IPointOfSale pointOfSale;
        readonly IAdvertService advertService;
        readonly Action<bool> onClose;
        readonly AdPlacement placement;
        /// <summary>
        /// Set by either reward path and never cleared, so once true it stays true and is the value
        /// onClose receives.
        /// </summary>
        bool boostWasAwarded;

        public static void TrackScreen() {
            Track.Screen("GetBoost");
        }

        public GetBoostPresenter(IPointOfSale pointOfSale, IAdvertService advertService, Action<bool> onClose, AdPlacement placement) : base(true) {
            this.pointOfSale = pointOfSale;
            this.advertService = advertService;
            this.onClose = onClose;
            this.placement = placement;
        }

        public bool CanShowAdForBoost => advertService.CanShowRewardedAd;

        /// <summary>
        /// Input stays disabled while the screen animates out. Disposal and onClose happen only in
        /// the animation's completion callback.
        /// </summary>
        public void OnRequestedClose() {
            Input.Disable();

            base.View.AnimateOut(
                delegate {
                    AutoDisposeIfRequired();
                    onClose?.Invoke(boostWasAwarded);
                });
        }

        public void Purchase(BoostPurchasable item) {
            View.ClearForPointOfSale();

            var pr = new PurchaseRequest(item.StoreId, item.Price, item.CcyCode,
                View.CreatePointOfSaleOfferDialog,
                View.CreatePointOfSaleSuccessDialog,
                delegate {
                    boostWasAwarded = true;
                },
                delegate {
                    M.Log("Purchase failed for {0}", item.StoreId);
                },
                delegate {
                    // After a 0.4 s pause and the view's return from the point of sale, a set flag
                    // shows the boost count and then closes. Otherwise input is re-enabled so the
                    // player can choose again.
                    Start.Wait(0.4f).Then(View.ReturnFromPointOfSale).Then(
                        delegate () {
                            if (boostWasAwarded) {
                                View.AnimateBoostCountValue(Settings.Career.BoostApplications, OnRequestedClose, 0.2f, 1f);
                            }
                            else {
                                Input.Enable();
                            }
                        }).Run();
                }
            );

            pointOfSale.Process(pr);
        }

        public void ShowAdForBoost() {
            advertService.ShowRewardedAd(placement,
                delegate {
                    var career = Settings.Career;
                    // The ad reward adds one to the saved boost count before the flag is set and
                    // the event is tracked.
                    career.BoostApplications = career.BoostApplications + 1;

                    boostWasAwarded = true;

                    Track.AdWatchedForBoost(placement, 1);
                },
                delegate {
                    // Unlike the purchase path, a finished ad with no reward closes the screen
                    // instead of re-enabling input.
                    if (boostWasAwarded) {
                        View.AnimateBoostCountValue(Settings.Career.BoostApplications, OnRequestedClose, 0.2f, 1f);
                    }
                    else {
                        OnRequestedClose();
                    }
                });
        }
    }
}
