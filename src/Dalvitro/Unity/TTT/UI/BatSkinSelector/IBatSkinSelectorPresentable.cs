/*
 * Contract that a bat skin selector view offers its presenter. It animates out, clears and
 * restores the screen around point-of-sale offer and success dialogs it creates for a skin, plays
 * clicks and refreshes the purchased or selected skin.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.UI.BatSkinSelector
{
	public interface IBatSkinSelectorPresentable : IPresentable, IView
	{
		void AnimateOut(Action oc);
		void ClearForPointOfSale();
		IPointOfSaleOfferDialog CreatePointOfSaleOfferDialog(BatSkinVM batSkinVm);
		IPointOfSaleSuccessDialog CreatePointOfSaleSuccessDialog(BatSkinVM batSkinVm);
		void PlayClickSound();
		void ReturnFromPointOfSale();
		void UpdatePurchasedBat(BatSkinVM currentBatSkinVm);
		void UpdateSelectedBat(BatSkinVM batSkinVm);
	}
}
