/*
 * Presents an ad-reward view; a continue request animates it out, then hands control to
 * onContinue.
 */
using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.UI.AdReward
{
    public class AdRewardPresenter : Presenter<IAdRewardPresentable>
	{
		private readonly Action onContinue;
		
		public AdRewardPresenter(Action onContinue) : base(true)
		{
            this.onContinue = onContinue;
		}

		public void OnRequestedContinue()
		{
		    View.AnimateOut(() =>
		    {
		        // Runs only after the out-animation finishes, and the view is disposed before the
		        // callback, which is skipped when null.
		        View.DisposeIfNotNull();
		        onContinue?.Invoke();
		    });
		}
	}
}
