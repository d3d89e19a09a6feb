/*
 * Drives the main-menu tutorial screens: a fading, moving demo bat that spins each frame; an
 * abstract screen base that runs the show, back and exit sequence; a controller that forwards ball
 * events to a player controller; and a robot control panel that only stores values. A screen's
 * Display disables input, subscribes to the ball events and, after 0.1 s, hands over to the
 * subclass's OnDisplay. AnimateIn's dialog re-enables input and shows the back button. Leaving by
 * back, by a dialog button or by LessonComplete ends in Dispose, which unsubscribes and releases
 * what Display and AnimateIn acquired.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Behaviours;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Returns;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.School;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using Events = Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial
{
	/// <summary>
	/// Wraps a HumanBat for the tutorial with no boost provider. It stays hooked to the per-frame
	/// update until disposed.
	/// </summary>
	public class TutorialDemoBat : IDisposable
	{
		private readonly HumanBat bat;
		private readonly HumanBatRotator rotator;

		public TutorialDemoBat(int batIndex, Vector3 position)
		{
			bat = new HumanBat(batIndex, 0, new NullBoostProvider(), true, null);
			bat.Position = position;
			// The bat starts fully transparent, so it stays invisible until Show or FadeTo raises
			// its alpha.
			bat.SetAlpha(0, true);

			rotator = new HumanBatRotator(bat);
			rotator.Start();

			// The rotator's Move runs on every update frame, which keeps the bat turning. Dispose
			// removes this handler, so it stops being called after the bat is disposed.
			Context.Eventing.Update += OnUpdate;
		}

		public Vector3 Position
		{
			get { return bat.Position; }
			set { bat.Position = value; }
		}

		public void Dispose()
		{
			Context.Eventing.Update -= OnUpdate;
			bat.DisposeIfNotNull();
		}

		public void FadeTo(float time, int alpha, float? from = null)
		{
			bat.FadeTo(alpha, null, iTween.EaseType.linear, from, true, iTween.LoopType.none, null, time);
		}

		public void MoveTo(float time, Vector3 position, iTween.EaseType easeType = iTween.EaseType.linear, Action onComplete = null)
		{
			// Running tweens are stopped first so an earlier move or fade does not compete with
			// the new move. Show also stops all tweens, so calling Show during a MoveTo cancels
			// that move. FadeTo does not stop tweens.
			bat.StopAllTweens(true);
			bat.MoveTo(null, easeType, null, null, position, time, null, null, null, (string) null, iTween.LoopType.none, onComplete);
		}

		public void Show(float time)
		{
			bat.StopAllTweens(true);
			bat.FadeTo(1, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, time);
		}

		private void OnUpdate()
		{
			rotator.Move();
		}
	}

	/// <summary>
	/// Base for a tutorial screen. Subclasses supply OnDisplay and OnDispose and may react to the
	/// three ball-hit events.
	/// </summary>
	public abstract class TutorialScreen : IDisposable
	{
		/// <summary>
		/// Every bat made through CreateBat uses this one index.
		/// </summary>
		protected static readonly int BatIndex = 7;
		private readonly IBackButton backButton;
		private readonly Action backRequested;
		protected readonly MainCamera camera;
		private readonly Action demoRequested;
		protected readonly GraphicCache graphicCache;
		protected readonly ITutorialScreenInputs inputs;
		protected readonly IMaterialis material;
		/// <summary>
		/// Retained in AnimateIn and released in Dispose.
		/// </summary>
		private IMaterialis demoMaterialis;
		protected readonly AdvancedRobot robot;
		private readonly Action trialRequested;
		protected readonly IInstance watchMe;
		private Label notificationLabel;
		private IInstance demoGraphic;
		protected TutorialDialog aik;
		private Action onComplete;
		protected string text;

		/// <summary>
		/// This constructor leaves demoRequested and trialRequested null. AnimateIn's Demo and Try
		/// buttons call them without a check, so screens that use AnimateIn need the four-argument
		/// constructor.
		/// </summary>
		protected TutorialScreen(ITutorialScreenInputs inputs, Action backRequested = null)
		{
			this.inputs = inputs;
			this.backRequested = backRequested;
			backButton = inputs.BackButton;
			camera = inputs.Camera;
			graphicCache = inputs.GraphicCache;
			material = inputs.Material;
			robot = inputs.Robot;
			watchMe = inputs.WatchMe;
		}

		protected TutorialScreen(ITutorialScreenInputs tutorialScreenInputs, Action backRequested, Action demoRequested, Action trialRequested) : this(tutorialScreenInputs, backRequested)
		{
			this.demoRequested = demoRequested;
			this.trialRequested = trialRequested;
		}

		protected static TutorialDemoBat CreateBat(Vector3 position)
		{
			return new TutorialDemoBat(BatIndex, position);
		}

		protected static Finger CreateFinger(IMaterialis material, ICamera camera, TutorialDemoBat bat)
		{
			return new Finger(material, camera, bat);
		}

		protected static void PlayNegativeSound()
		{
		}

		protected static void PlayPositiveSound()
		{
			Effects.PositiveFeedback().Play(0);
		}

		public void Display(Action onComplete = null)
		{
			// Input stays disabled until AnimateIn's dialog finishes sliding in. A subclass that
			// skips AnimateIn has to enable input itself.
			Context.Input.Disable();
			this.onComplete = onComplete;
			inputs.BallHitEnvironment += OnBallHitEnvironment;
			inputs.BallHitFarSide += OnBallHitFarSide;
			inputs.BallHitNearSide += OnBallHitNearSide;

			Chains.Start
				.Wait(0.1f)
				.Then(OnDisplay)
				.Run();
		}

		/// <summary>
		/// Works whether or not a notification was ever shown or AnimateIn ran, since both label
		/// and material go through IfNotNull helpers. On the LessonComplete path OnDispose runs
		/// once there and again here through ExitScreen, so subclass cleanup must tolerate a second
		/// call.
		/// </summary>
		public void Dispose()
		{
			backButton.ClearClickListener();
			inputs.BallHitEnvironment -= OnBallHitEnvironment;
			inputs.BallHitFarSide -= OnBallHitFarSide;
			inputs.BallHitNearSide -= OnBallHitNearSide;
			notificationLabel.DisposeIfNotNull();
			demoMaterialis.ReleaseIfNotNull();
			OnDispose();
		}

		/// <summary>
		/// The back button is hidden first so it cannot start a second teardown during the 1.7 s
		/// wait before ExitScreen.
		/// </summary>
		protected void LessonComplete()
		{
			HideBackButton();
			robot.PowerDown();
			OnDispose();
			Chains.Wait.For(1.7f).Then(ExitScreen);
		}

		/// <summary>
		/// Coroutine that places camera and watch-me from the returns-lesson constants and builds
		/// the dialog model. After 0.5 s it slides the dialog from the screen's bottom edge (y =
		/// screen height) to y 250 over 0.4 s. On arrival it enables input, shows the back button
		/// and calls oc.
		/// </summary>
		protected IEnumerator AnimateIn(Action oc)
		{
			camera.Position = ReturnsScreenInstruction.CameraPosition;
			watchMe.Position = ReturnsScreenInstruction.WatchMePosition;
			var model = new TutorialDialogViewModel(18, 9, graphicCache, text, null, new SPoint(320, 95), (SX) 580);
			model.AddDemoButton(new SPoint(100, 250), () =>
				                                          {
					                                          // The dialog animates out and then ExitScreen runs.
					                                          // demoRequested is called at once, before that
					                                          // animation ends, so the next step starts while this
					                                          // screen is still tearing down.
					                                          aik.AnimateOutDown(ExitScreen);
					                                          demoRequested();
				                                          });
			demoMaterialis = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.LessonsAtlas).Retain();
			model.AddDemoGraphicFinger(new SPoint(64, 142), demoMaterialis.Material, LessonsAtlas.Finger);
			model.AddTryButton(new SPoint(480, 250), () =>
				                                         {
					                                         aik.AnimateOutDown(ExitScreen);
					                                         trialRequested();
				                                         });
			yield return new WaitForSeconds(0.5f);

			aik = new TutorialDialog(model, graphicCache);
			aik.Animate(0.4f, new Point((PX) 155, YScreen.height), new PPoint(155, 250), 0, iTween.EaseType.easeOutQuad, () =>
				                                                                                                                {
					                                                                                                                Context.Input.Enable();
					                                                                                                                DisplayBackButton();
					                                                                                                                oc();
				                                                                                                                });
		}

		protected void AnimateOutDemoGraphic()
		{
			// Needs a prior DisplayDemoGraphic, since demoGraphic is only assigned there. The
			// graphic fades over 0.4 s and is then disabled.
			demoGraphic.FadeTo(0, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, () => demoGraphic.Disable(0));
		}

		private void DisplayBackButton()
		{
			// The listener is set again on every display because HideBackButton clears it.
			RegisterBackButtonWithScreen();
			backButton.Show();
			backButton.Enable();
		}

		protected void DisplayDemoGraphic()
		{
			demoGraphic = graphicCache.Demo;
			// Starts off-screen at x = -117 scaled units and slides in over 0.4 s to 20 units
			// inside the usable left edge.
			demoGraphic.X = -(SX) 117;
			demoGraphic.SetAlpha(1, false);
			demoGraphic.Enable(0);
			demoGraphic.MoveTo(null, iTween.EaseType.easeOutQuad, null, null, null, 0.4f, YScreen.Usable.Left + (SX) 20);
		}

		protected void DisplayNotification(string message)
		{
			// Any earlier notification is stopped and removed so only one is on screen at a time.
			if (notificationLabel.Exists())
			{
				notificationLabel.StopAllTweens(true);
				notificationLabel.Dispose();
			}

			notificationLabel = Label.Create("NotificationLabel",
			                                 message,
			                                 null,
			                                 Assets.Fonts.TrebuchetMs,
			                                 (SX) 50,
			                                 null,
			                                 new Point((PX) 480, (PY) 410),
			                                 null,
			                                 null,
			                                 0,
			                                 Colours.NotificationText,
			                                 null,
			                                 (SX) 950,
			                                 null,
			                                 TextAnchor2.TopCenter,
			                                 TextAlignment2.Center,
			                                 TextOverflowX.Wrapped,
			                                 null,
			                                 null,
			                                 null,
			                                 (SX) 3.5f,
			                                 null,
			                                 null,
			                                 0.9f,
			                                 null,
			                                 null,
			                                 null,
			                                 false);
			// The label starts at half size and grows back over 0.2 s while rising 164 units. It
			// fades in over 0.4 s, then fades from 1 to 0 over 0.5 s and disposes itself.
			var originalScale = notificationLabel.LocalScale;
			notificationLabel.LocalScale *= 0.5f;
			notificationLabel.ScaleTo(null, originalScale, 0.2f, iTween.EaseType.linear);
			notificationLabel.MoveAdd(null, iTween.EaseType.linear, true, null, null, 0.2f, null, (SY) 164, null, iTween.LoopType.none);
			notificationLabel.FadeTo(1, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null,
			                         () => notificationLabel.FadeTo(0, 1, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null,
			                                                        () => notificationLabel.DisposeIfNotNull()));
		}

		/// <summary>
		/// The screen is disposed before onComplete runs, so the callback sees it already torn
		/// down.
		/// </summary>
		protected void ExitScreen()
		{
			Dispose();
			onComplete.InvokeIfNotNull();
		}

		protected void HideBackButton()
		{
			backButton.ClearClickListener();
			backButton.Hide();
			backButton.Disable();
		}

		/// <summary>
		/// With no live notification the continuation runs at once. Otherwise the notification
		/// fades out over 0.4 s and is disposed before oc runs.
		/// </summary>
		protected virtual void OnBackRequested(Action oc)
		{
			if (notificationLabel == null || !notificationLabel.StillExists)
			{
				oc();
				return;
			}
			notificationLabel.StopAllTweens(true);
			notificationLabel.FadeTo(0, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, () =>
				{
					notificationLabel.DisposeIfNotNull();
					oc();
				});
		}

		protected abstract void OnDisplay(Action oc);
		protected abstract void OnDispose();

		protected virtual void OnBallHitEnvironment(IBall ball)
		{
		}

		protected virtual void OnBallHitFarSide(IBall ball)
		{
		}

		protected virtual void OnBallHitNearSide(IBall ball)
		{
		}

		/// <summary>
		/// A click disables input and hides the button, which also clears this listener so a repeat
		/// click does nothing. Once OnBackRequested finishes, the screen is disposed and
		/// backRequested is invoked.
		/// </summary>
		protected void RegisterBackButtonWithScreen()
		{
			backButton.SetClickListener(() =>
				                            {
					                            Context.Input.Disable();
					                            HideBackButton();
					                            OnBackRequested(() =>
						                                            {
							                                            Dispose();
							                                            backRequested();
						                                            });
				                            });
		}
	}

	/// <summary>
	/// Lets a human player controller return the robot's balls in the tutorial. It passes the
	/// controller the net-crossing and first near-side bounce of each ball, in order.
	/// </summary>
	public class TutorialRobotBallBatController : IDisposable
	{
		private readonly ITutorialScreenInputs inputs;
		private int lastBallToCrossTheNet;
		private int lastBallToHitNearSide;
		private readonly HumanPlayerController playerController;

		public TutorialRobotBallBatController(ITutorialScreenInputs inputs, int batIndex)
		{
			this.inputs = inputs;
			// Starting at -1 lets a ball with Id 0 pass the "greater than last" checks below.
			lastBallToCrossTheNet = -1;
			lastBallToHitNearSide = -1;
			inputs.BallCrossedTheNet += OnBallCrossingNet;
			inputs.BallHitNearSide += OnBallHitNearSideOfTable;

			// The player model is placed at the near end.
			var robotModel = new HumanPlayer("Player1", 0) {MatchData = new PlayerMatchData(Ends.Near, 1)};
			var behaviour = new HumanVsRobotBehaviour();
			playerController = new HumanPlayerController(robotModel, behaviour, new NullBoostProvider(), batIndex, 0, HumanShotAndSpinnerProvider.CreateForMainGame(), true);
			playerController.BallHit += OnBatHitBall;
			// The behaviour is initialised only after the controller is built and its BallHit
			// handler attached.
			behaviour.Initialise();
		}

		public void Dispose()
		{
			inputs.BallCrossedTheNet -= OnBallCrossingNet;
			inputs.BallHitNearSide -= OnBallHitNearSideOfTable;
			playerController.DisposeIfNotNull();
		}

		private void OnBallCrossingNet(IBall ball)
		{
			// Balls without an Id are ignored, and so is any Id at or below the last one that
			// crossed. Example: if balls 3 then 2 cross, 2 is dropped, and ball 3 crossing again
			// is dropped too.
			if (ball.Id == null || (ball.Id <= lastBallToCrossTheNet))
			{
				return;
			}
			lastBallToCrossTheNet = ball.Id.Value;
			// The ball is set before the event is handled so the controller reacts to this ball.
			playerController.SetBall(ball);
			playerController.Handle(new Events.BallCrossesTheNet());
		}

		private void OnBallHitNearSideOfTable(IBall ball)
		{
			if (ball == null || !ball.StillExists)
			{
				return;
			}
			// Only the ball that most recently crossed the net counts, so a bounce from an older
			// ball is ignored.
			if (ball.Id == null || ball.Id != lastBallToCrossTheNet)
			{
				return;
			}
			// lastBallToHitNearSide starts at -1, so each ball, Id 0 included, raises the near-side
			// event at most once.
			if (ball.Id <= lastBallToHitNearSide)
			{
				return;
			}
			lastBallToHitNearSide = ball.Id.Value;
			playerController.Handle(new Events.BallHitsTablesNearSideForTheFirstTime());
		}

		private void OnBatHitBall(IBall ball)
		{
			// A contact reported by the player controller is passed on to the ball itself.
			ball.OnHitByBat();
		}
	}

	/// <summary>
	/// Holds the robot settings as plain values with no side effects. AngleEnabled always reads
	/// true and ignores assignment.
	/// </summary>
	public class TutorialRobotControlPanel : IRobotControlPanel
	{
		public float Angle { get; set; }
		public bool AngleEnabled { get { return true; } set {} }
		public float Frequency { get; set; }
		public float Speed { get; set; }
		public Vector2 Spin { get; set; }
		public float Swing { get; set; }

		public void OnBallFired()
		{
		}
	}
}
