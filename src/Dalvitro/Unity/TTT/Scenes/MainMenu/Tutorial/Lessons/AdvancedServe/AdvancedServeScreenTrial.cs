/*
 * Runs the practice round of the advanced-serve tutorial. OnDisplay resets the counters and places
 * the camera, then a coroutine creates a disabled ball. Half a second later it creates a
 * TutorialServeController whose events feed the nested ServiceTracker. Table-bounce callbacks step
 * the tracker to judge each serve: a valid serve shows praise, an invalid one plays a sound and
 * may show a hint. Hits on the environment count as failures. The lesson ends after three valid
 * serves or when the failure limit is reached.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Returns;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.AdvancedServe
{
	public class AdvancedServeScreenTrial : TutorialScreen
	{
		/// <summary>
		/// Shown in order, indexed by envCount.
		/// </summary>
		private readonly string[] environmentMessages;
		private readonly string[] negativeMessages;
		private readonly string[] positiveMessages;
		private readonly ReusableTimer timer;
		private readonly ServiceTracker tracker;
		private Match.Widgets.Ball ball;
		private TutorialServeController controller;
		private int envCount;
		/// <summary>
		/// Shared by environment hits and invalid serves, so both kinds of failure move the lesson
		/// toward its end.
		/// </summary>
		private int failCount;
		private int successCount;

		public AdvancedServeScreenTrial(ITutorialScreenInputs inputs, Action backRequested)
			: base(inputs, backRequested)
		{
			tracker = new ServiceTracker();
			timer = new ReusableTimer();
			environmentMessages = new[]
				{
					TempTranslationsProvider.Get("Tutorial.GoodTossBadTiming"),
					TempTranslationsProvider.Get("Tutorial.Nearly"),
					TempTranslationsProvider.Get("Tutorial.OneMoreTry")
				};
			negativeMessages = new[]
				{
					TempTranslationsProvider.Get("Tutorial.DoubleTapBelowTheTable"),
					TempTranslationsProvider.Get("Tutorial.Nearly"),
					TempTranslationsProvider.Get("Tutorial.OneMoreTry")
				};
			positiveMessages = new[]
				{
					TempTranslationsProvider.Get("Tutorial.ThatsTheOne"),
					TempTranslationsProvider.Get("Tutorial.Excellent"),
					TempTranslationsProvider.Get("Tutorial.WellDonePlayer").Fill(Profile.Name)
				};
		}

		protected override void OnBallHitEnvironment(IBall ball)
		{
			base.OnBallHitEnvironment(ball);
			timer.Stop();
			Sfx.Effects.BallTimeOut().Play(0);
			// The check comes before the message, so with three messages the fourth environment
			// hit ends the lesson.
			if (envCount == environmentMessages.Length)
			{
				LessonComplete();
				return;
			}
			DisplayNotification(environmentMessages[envCount]);
			envCount++;
			failCount++;
			// The ball is tidied at once here, instead of waiting for the timer that was just
			// stopped.
			TidyUp();
		}

		protected override void OnBallHitFarSide(IBall ball)
		{
			ball.OnHitTable();
			tracker.BallHitFarSide();
			// A serve that bounced near then far is valid only if the advanced serve was used.
			if (tracker.State == State.Invalid)
			{
				InvalidServe();
				return;
			}
			// Other states, such as Complete after a far bounce with no near bounce first, get no
			// response.
			if (tracker.State != State.Valid)
			{
				return;
			}
			PlayPositiveSound();
			DisplayNotification(positiveMessages[successCount]);
			successCount++;
			// successCount also indexes the next positive message. The third valid serve ends the
			// lesson before the index can pass the array.
			if (successCount < 3)
			{
				return;
			}
			LessonComplete();
		}

		protected override void OnBallHitNearSide(IBall ball)
		{
			ball.OnHitTable();
			tracker.BallHitNearSide();
			if (tracker.State == State.Invalid)
			{
				PlayNegativeSound();
			}
		}

		protected override void OnDisplay(Action oc)
		{
			// Counters are reset on every display, so a repeated run starts fresh.
			envCount = 0;
			failCount = 0;
			successCount = 0;
			Context.Input.Disable();
			camera.Position = ReturnsScreenInstruction.CameraPosition;
			watchMe.Position = ReturnsScreenInstruction.WatchMePosition;
			// The coroutine runs independently; oc is called at once without waiting for the ball
			// or controller.
			Display().Asynchronously();
			oc();
		}

		protected override void OnDispose()
		{
			timer.DisposeIfNotNull();
			// The controller and ball are assigned only once the Display coroutine has run.
			controller.DisposeIfNotNull();
			ball.DisposeIfNotNull();
		}

		private IEnumerator Display()
		{
			ball = new Match.Widgets.Ball(Match.Widgets.Ball.Colour.White, null, null, new Vector3(0, 3.5f, -5));
			ball.Disable(0);
			yield return new WaitForSeconds(.5f);
			Context.Input.Enable();
			controller = new TutorialServeController(inputs, ball, true, BatIndex);
			// Advanced-serve use is recorded on the tracker until TidyUp resets it.
			controller.AdvancedServeUsed += tracker.UsedAdvancedServe;
			controller.BallHit += OnBallHit;
			RegisterBackButtonWithScreen();
		}

		private void InvalidServe()
		{
			PlayNegativeSound();
			failCount++;
			// failCount is incremented first. Going from 0 to 1 shows message 0, 1 to 2 shows
			// message 1, and reaching 3 completes the lesson.
			if (failCount >= negativeMessages.Length)
			{
				LessonComplete();
				return;
			}
			// A player who tried the advanced serve gets only the sound, not a hint.
			if (tracker.HasUsedAdvancedServe)
			{
				return;
			}
			DisplayNotification(negativeMessages[failCount - 1]);
		}

		private void OnBallHit()
		{
			// Each hit schedules TidyUp 1.5 seconds later on the reusable timer. An environment
			// hit stops that timer and tidies at once.
			timer.Start(1.5f, TidyUp);
		}

		private void TidyUp()
		{
			// Does nothing when the ball no longer exists.
			if (!ball.StillExists)
			{
				return;
			}
			ball.Disable(0);
			controller.Reset();
			tracker.Reset();
		}

		/// <summary>
		/// Follows one serve's table bounces. The first near bounce gives Near. A far bounce after
		/// Near gives Valid with the advanced serve, otherwise Invalid. A second near bounce gives
		/// Bad, which a far bounce turns Invalid.
		/// </summary>
		private class ServiceTracker
		{
			public bool HasUsedAdvancedServe { get; private set; }
			public State State { get; private set; }

			public void BallHitFarSide()
			{
				if (State == State.Near)
				{
					if (HasUsedAdvancedServe)
					{
						State = State.Valid;
						return;
					}
					State = State.Invalid;
					return;
				}
				if (State == State.Bad)
				{
					State = State.Invalid;
					return;
				}
				// A far bounce with no near bounce first, or any far bounce after a verdict, ends
				// as Complete.
				State = State.Complete;
			}

			public void BallHitNearSide()
			{
				// Only the first near bounce from Unknown gives Near; any later near bounce marks
				// the serve Bad.
				State = State == State.Unknown ? State.Near : State.Bad;
			}

			public void Reset()
			{
				State = State.Unknown;
				HasUsedAdvancedServe = false;
			}

			public void UsedAdvancedServe()
			{
				HasUsedAdvancedServe = true;
			}
		}

		private enum State
		{
			Unknown,
			Near,
			Bad,
			Invalid,
			Valid,
			Complete
		}
	}
}
