/*
 * Closes the reputation explanation screen: input is blocked, the view animates out, and only then
 * is the presenter auto-disposed if required and the close callback invoked.
 */
using System;
using Dalvitro.Unity.Chains;

namespace Dalvitro.Unity.TTT.UI.ReputationExplained
{
	public class ReputationExplainedPresenter : Presenter<IReputationExplainedPresentable>
	{
		readonly Action onClosed;

		public ReputationExplainedPresenter(Action onClose):base(true)
		{
			onClosed = onClose;
		}

		public void RequestClose()
		{
			View.DisableInput();
			Start.With(View.AnimateOut).Then(() =>
			{
				AutoDisposeIfRequired();
				onClosed();
			}).Run();
		}
	}
}
