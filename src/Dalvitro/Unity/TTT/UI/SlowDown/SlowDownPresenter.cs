/*
 * Closes the slow-down screen: it disables view input first, then runs the view's out animation
 * and, once that completes, the onClose callback.
 */
namespace Dalvitro.Unity.TTT.UI.SlowDown
{
	using System;

	public class SlowDownPresenter : Presenter<ISlowDownPresentable>
	{
		private readonly Action onClosed;
		
		public SlowDownPresenter(Action onClose) : base(false)
		{
			onClosed = onClose;
		}
		
		public void RequestClose()
		{
			View.DisableInput();
			Chains.Start
				.With(View.AnimateOut)
				.Then(() => onClosed())
				.Run();
		}
	}
}
