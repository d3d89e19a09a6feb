/*
 * Plays the serve intro. The timer is enabled at x -50 and slides toward x 480 beside the serve
 * overlay message. Two seconds later the time-out button appears and the timer slides to
 * screenRight, whose completion runs the display callback. timerHide holds the cleanup for the
 * current stage: it disables the timer early on and switches to MoveTimerOffScreen once the button
 * shows. HideAndDispose calls Dispose itself only when OnDisplay never set timerHide.
 */
namespace Dalvitro.Unity.TTT.UI.Serving
{
	using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
	using Dalvitro.Unity.TTT.UI.Multiplayer.TimeOut;
	using Dalvitro.Unity.TTT.UI.Widget;
	using System;
	using Dalvitro.Unity.Extensions;
	using Dalvitro.Unity.TTT.UI.Translations.Screens;
	using Chains;
	using Extensions;

	public class FirstServeView : ServeView
	{
		private readonly OverlayMessages overlayMessages;
		private readonly TimeOutButton timeOutButton;
		private Action timerHide;
		private PipelineToken token;

		public FirstServeView(OverlayMessages overlayMessages, TimeOutButton timeOutButton, Action onTimeOut, IOverlayMessagesTranslations translations) : base(onTimeOut, translations)
		{
			this.overlayMessages = overlayMessages;
			this.timeOutButton = timeOutButton;
		}

		public override void HideAndDispose()
		{
			if (token != null)
			{
				token.Cancel();
			}
			overlayMessages.Hide();
			instance.StopAllTweens();
			if (timerHide != null)
			{
				timerHide();
			}
			else
			{
				Dispose();
			}
		}

		protected override void OnDisplay(Action oc)
		{
			timer.Enable();
			timerHide = () => timer.Disable();
			timer.X = -(SX)50f;

			token = Start.With(() =>
				{
					overlayMessages.YourServe(306f);
					timer.MoveTo(0.4f, iTween.EaseType.easeOutQuad, true, time:0.6f, x:(SX)480f);
				})
				.Wait(2.0f)
				.Then(() =>
				{
					timeOutButton.Display();
					timerHide = MoveTimerOffScreen;
					timer.MoveTo(time: 0.6f, x: screenRight, onComplete: oc);
				})
				.Run();
		}
	}
}
