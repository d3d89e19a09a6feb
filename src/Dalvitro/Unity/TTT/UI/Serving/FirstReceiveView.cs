/*
 * Shows the receive overlay message, waits 2.6 seconds and then runs the display-complete
 * callback; HideAndDispose cancels that pending step if it has not fired yet, hides the overlay
 * and stops any tweens on the inherited group.
 */
namespace Dalvitro.Unity.TTT.UI.Serving
{
	using Scenes.Match.Widgets;
	using System;
	using Dalvitro.Unity.TTT.UI.Translations.Screens;
	using Chains;
	using Extensions;
	using Dalvitro.Unity.Extensions;
	using UI.Widget;

	public class FirstReceiveView : ReceiveView
	{
		private readonly OverlayMessages overlayMessages;
		private PipelineToken token;

		public FirstReceiveView(OverlayMessages overlayMessages, IOverlayMessagesTranslations translations) : base(translations)
		{
			this.overlayMessages = overlayMessages;
		}
		
		public override void HideAndDispose()
		{
			token?.Cancel();
			overlayMessages.Hide();
			instance.StopAllTweens();
		}

		protected override void OnDisplay(Action oc)
		{
			token = Start.With(() => overlayMessages.YouReceive()).Wait(2.6f).Then(oc).Run();
		}
	}
}
