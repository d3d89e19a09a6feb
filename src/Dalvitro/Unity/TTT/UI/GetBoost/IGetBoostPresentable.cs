/*
 * Get boost view contract. It animates out and animates the boost count to a new value, by default
 * after 0.2 s over 1 s. It also clears for, creates and returns from point-of-sale dialogs.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.UI.GetBoost
{
	public interface IGetBoostPresentable : IPresentable, IView
	{
		void AnimateOut(Action onComplete);

		void AnimateBoostCountValue(int newValue, Action onComplete, float delay = 0.2f, float time = 1);

		void ClearForPointOfSale();
		void ReturnFromPointOfSale(Action onComplete);
		IPointOfSaleOfferDialog CreatePointOfSaleOfferDialog();
		IPointOfSaleSuccessDialog CreatePointOfSaleSuccessDialog();
	}
}
