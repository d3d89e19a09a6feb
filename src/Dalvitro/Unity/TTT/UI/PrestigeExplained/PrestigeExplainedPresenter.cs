/*
 * Closes the prestige explanation screen: it disables input, animates the view out, then may
 * auto-dispose the presenter and invokes the close callback.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.Chains;

namespace Dalvitro.Unity.TTT.UI.PrestigeExplained
{
public class PrestigeExplainedPresenter : Presenter<IPrestigeExplainedPresentable>
{
	private readonly Action onClosed;

	public PrestigeExplainedPresenter(Action onClose) : base(true)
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
