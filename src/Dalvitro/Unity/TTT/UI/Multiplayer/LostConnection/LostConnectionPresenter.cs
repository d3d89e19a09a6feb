/*
 * Handles the continue request from a lost-connection view. Input is disabled first. Then
 * onContinue runs either after the view's close animation or at once, depending on
 * closeOnContinue.
 */
using System;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LostConnection
{
	public class LostConnectionPresenter: Presenter<ILostConnectionPresentable>
	{
		public LostConnectionPresenter(bool closeOnContinue, Action onContinue): base()
		{
			this.closeOnContinue = closeOnContinue;
			this.onContinue = onContinue;
		}

		public void RequestContinue()
		{
			View.DisableInput();

			if (closeOnContinue)
			{
				View.AnimateOut(onContinue);
			}
			else
			{
				onContinue();
			}
		}

		private readonly bool closeOnContinue;
		private readonly Action onContinue;
	}
}
