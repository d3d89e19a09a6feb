/*
 * Shows a clickable feedback label at the usable left edge, sliding it from Y = -100 to Y = 5 once
 * enough running time has passed, and slides it back to -100 on Hide. Clicking the label disables
 * input and opens a rate-us screen; when that screen completes, the main menu controller is
 * reported to Track.Screen. The label is built on first display and reused after that, and Dispose
 * drops both the label and the rate-us screen.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets.Messages
{
	public class FeedbackMessage :
		IMainMessage
	{
		private Label label;
		private IRateUs rateUsScreen;

		private static Label CreateLabel
		(
			Action onClick
		)
		{
			var label = Label.Create
			(
				"FeedbackLabel",
				TempTranslationsProvider.Get("CommonTranslations.Feedback"),
				Styles.TitleBlue,
				null,
				(SX) 48f,
				null,
				new SPoint(YScreen.Usable.Left + 7f, -100f),
				null,
				1f + Label.AddZIndexDebugValue(0.1f),
				null,
				null,
				null,
				null,
				null,
				TextAnchor2.RenderedTopLeft,
				null,
				null,
				11.52f,
				null,
				null,
				(SX) 3.072f
			);

			label.MakeClickable(onClick);

			return label;
		}

		public void Display()
		{
			// Nothing is shown until Config.InitialRateUsWaitPeriod of running time has passed.
			if (History.RunningTime < Config.InitialRateUsWaitPeriod)
			{
				return;
			}

			OnTimerFired();
		}

		public void Dispose()
		{
			label.DisposeIfNotNull();
			label = null;
			rateUsScreen.DisposeIfNotNull();
			rateUsScreen = null;
		}

		public void Hide()
		{
			// A label that was never shown, or was already disposed, needs no hiding.
			if (label == null)
			{
				return;
			}

			label.StopAllTweens();
			label.MoveTo(null, global::iTween.EaseType.linear, null, null, 0.4f, null, -(float) (SY) 100f);
		}

		private void FeedbackRequested()
		{
			Context.Input.Disable();
			rateUsScreen = SL.Resolver.Get<IScreenFactory>().CreateRateUs(false);

			rateUsScreen.PrepareAndDisplay
			(
				() =>
				{
					Track.Screen(typeof (MainMenuController));
				}
			);
		}

		private void OnTimerFired()
		{
			if (label == null)
			{
				label = CreateLabel(FeedbackRequested);
			}

			// Cancels any Hide tween and resets position and alpha, so a repeated Display always
			// starts the slide from Y = -100.
			label.StopAllTweens();
			label.X = YScreen.Usable.Left + (SX) 7f;
			label.Y = -(float) (SY) 100f;
			label.SetAlpha(1f);

			label.MoveTo(null, global::iTween.EaseType.easeOutQuad, null, null, 0.7f, null, (SY) 5f);
		}
	}
}
