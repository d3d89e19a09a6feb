/*
 * Runs the on-screen side of a timed event: it builds the overlay widgets (pause and record
 * buttons, countdown, timer and scorer, message and personal-best labels, a medals group), flies
 * the camera in, hides and restores widgets on pause and resume, plays medal awards, and saves or
 * restores camera state. LoadResources must run before almost every other member, because it
 * creates the widgets they use; Dispose releases them. Subclasses build the scene through
 * CreateEnvironment and can extend the lifecycle through the empty virtual On* hooks. Results
 * leave the view only through callbacks: requestPause for the pause button, onTimerFired for the
 * timer, and onComplete actions, often delayed with Wait.For.
 */
using System;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using EaseType = iTween.EaseType;
using LoopType = iTween.LoopType;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon
{
    public abstract partial class TimedEventView : IDisposable
    {
        /// <summary>
        /// Passed to the record button factory and disposed first in Dispose.
        /// </summary>
        readonly ActionsToken disposeToken;
        readonly Action onTimerFired;
        readonly Action requestPause;
        /// <summary>
        /// Supplies target time, scorer text, timer colour direction, arena start positions, the
        /// post-fly-by wait and the event descriptor.
        /// </summary>
        protected readonly TimedEventViewModel viewModel;
        protected IInstance bronzeMedal;
        /// <summary>
        /// Target of the camera fly-in and the base point for the times-up pull-back; starts at the
        /// table camera position and is protected, so subclasses can change it.
        /// </summary>
        protected Vector3 cameraPosition;
        EventCountdown countdown;
        protected IInstance goldMedal;
        /// <summary>
        /// Parent of the three medals; Pause slides it off past the right edge and Resume slides it
        /// back.
        /// </summary>
        IInstance medals;
        Label messageLabel;
        OverlayGroup overlays;
        PauseButton pauseButton;
        Label personalBestLabel;
        IRecordButton recordButton;
        protected IInstance silverMedal;
        CountdownTimerAndScorer timerAndScorer;

        /// <summary>
        /// Called by LoadResources after the overlay and medal groups exist but before the pause
        /// button and other widgets are created.
        /// </summary>
        protected abstract void CreateEnvironment ();

        /// <summary>
        /// Has no parent and starts disabled; DisplayPersonalBest enables it and resets its
        /// position each time.
        /// </summary>
        static Label CreatePersonalBestLabel ()
        {
            var label = Label.Create ("PersonalBestLabel", TempTranslationsProvider.Get ("TimedEventsCommon.PersonalBest"), null, Assets.Fonts.CooperBlackBt, (SX) 32, null, new Point ((PX) 480, -(SY) 50), null, null, null, Colours.NotificationText, null, (SX) 368, null, TextAnchor2.TopCenter, TextAlignment2.Center, TextOverflowX.Wrapped, null, null, null, (SX) 3.2f, null, null, 0.9f, null, null, null, false);
            label.Disable ();
            return label;
        }

        /// <summary>
        /// Parented to the overlays, empty and disabled until WriteMessage sets its text.
        /// </summary>
        static Label CreateMessageLabel (IInstance parent)
        {
            var label = Label.Create ("MessageLabel", string.Empty, null, Assets.Fonts.CooperBlackBt, (SX) 40, parent, null, null, null, null, "d81400".FromHex (), null, (SX) 230, null, TextAnchor2.MiddleCenter, TextAlignment2.Center, TextOverflowX.Wrapped, null, null, null, (SX) 4, null, null, null, null, null, null, false);
            label.Disable ();
            return label;
        }

        /// <summary>
        /// The view passes requestPause here, so clicking the button only asks the owner to pause;
        /// it does not call Pause itself.
        /// </summary>
        static PauseButton CreatePauseButton (IInstance parent, Action onClick)
        {
            var pauseButton = new PauseButton (new SpriteLocator (Materials.OverlayScorerAtlas, new SPoint (142, 338)), parent);
            pauseButton.Clicked += onClick;
            return pauseButton;
        }

        /// <summary>
        /// The offset is fixed at 0, and Prepare is called before the widget is returned.
        /// </summary>
        static CountdownTimerAndScorer CreateTimerAndScorer (IInstance parent, int targetTime, string text, bool redToGreen, Action onTimerFired)
        {
            int targetTime1 = targetTime;
            string text1 = text;
            var offset = 0;
            var parent1 = parent;
            var redToGreen1 = redToGreen;

            var timerAndScorer = new CountdownTimerAndScorer(targetTime1, text1, offset, onTimerFired, redToGreen1, parent1);
            timerAndScorer.Prepare ();
            return timerAndScorer;
        }

        /// <summary>
        /// Only stores its arguments; no widgets exist until LoadResources runs.
        /// </summary>
        protected TimedEventView(TimedEventViewModel viewModel, Action requestPause, Action onTimerFired)
        {
            this.viewModel = viewModel;
            this.requestPause = requestPause;
            this.onTimerFired = onTimerFired;
            disposeToken = new ActionsToken ();
            cameraPosition = Environment.CameraAtTablePosition;
        }

        public void AddTime (int t)
        {
            timerAndScorer.AddTime (t);
        }

        /// <summary>
        /// Bat input is disabled for the whole flight and re-enabled only in the camera's
        /// completion callback.
        /// </summary>
        public void AnimateInCamera (Action onComplete)
        {
            InputDispatcher.Instance.DisableHumanBatInputDetector ();

            // The callback given to the skipper sets Time.timeScale to 3, which plays the 3-second
            // moves three times faster.
            var flyBySkipper = new FlyBySkipper (() => Time.timeScale = 3f);
            flyBySkipper.Start ();

            var watchMe = Instances.Common.WatchMe;
            const EaseType Ease = EaseType.easeInOutQuad;
            const float Duration = 3f;
            // The WatchMe object and the camera share the same ease and duration, so they arrive
            // together.
            watchMe.MoveTo (null, Ease, null, null, Environment.WatchMeAtTablePosition, Duration);

            // On arrival, timeScale is set back to 1 so a skipped fly-by does not leave the game
            // running fast; then input is restored and onComplete fires after the view model's
            // post-fly-by wait.
            Instances.Common.Camera.MoveTo (null, Ease, null, null, cameraPosition, Duration, null, null, null, null, LoopType.none, () =>
            {
                Time.timeScale = 1f;
                flyBySkipper.Stop ();
                flyBySkipper.DisposeIfNotNull ();

                InputDispatcher.Instance.EnableHumanBatInputDetector ();

                Wait.For (viewModel.PostCameraFlyByWait).Then (onComplete);
            });
        }

        /// <summary>
        /// Stops the camera from following and stops replay recording, then pulls the camera 3
        /// units up and 4 back from cameraPosition over 0.8 s. onComplete is forwarded to Pause, so
        /// it fires after 0.4 s, before the camera has finished moving.
        /// </summary>
        public void ClearScreenForTimesUp (Action onComplete)
        {
            MatchContext.CameraFreeToFollow = false;
            SL.Get <IReplayAdapter> ().StopRecording (false);

            Instances.Common.Camera.MoveTo (null, EaseType.easeInOutQuad, null, null, cameraPosition + new Vector3 (0, 3, -4), 0.8f);

            Pause (onComplete);
        }

        /// <summary>
        /// Each Display*Medal plays a sound, places a lasting medal in the medals group and pops an
        /// enlarged copy at mid-screen.
        /// </summary>
        public void DisplayBronzeMedal ()
        {
            Effects.EventUnlocked ().Play ();

            CreateBronzeMedal ();

            AnimateMedal ("BronzeMedal2", ScorerAtlas.Bronze);
        }

        /// <summary>
        /// Builds the how-to-play screen from the event descriptor and hands onComplete to the
        /// factory, so that screen decides when the caller continues.
        /// </summary>
        public void DisplayEventDescriptionIfRequired (Action onComplete)
        {
            ((IView) SL.Get <IScreenFactory> ().CreateHowToPlay (viewModel.EventDescriptor, onComplete)).PrepareAndDisplay (null);
        }

        public void DisplayGoldMedal ()
        {
            Effects.EventUnlocked ().Play ();

            CreateGoldMedal ();

            AnimateMedal ("GoldMedal2", ScorerAtlas.Gold);
        }

        /// <summary>
        /// Alpha, Y and running tweens are reset first, so a repeat call restarts the effect. The
        /// fade lasts 1.4 s, 0.1 s longer than the 1.3 s rise and scale, so the label is disabled
        /// only after its motion ends.
        /// </summary>
        public void DisplayPersonalBest ()
        {
            const float Duration = 1.3f;

            personalBestLabel.Enable ();

            personalBestLabel.StopAllTweens ();

            personalBestLabel.SetAlpha (1, false);
            personalBestLabel.Y = -(SY) 50;

            personalBestLabel.FadeTo (0, null, EaseType.linear, null, true, LoopType.none, null, Duration + 0.1f, null, () => personalBestLabel.Disable ());

            personalBestLabel.MoveTo (null, EaseType.linear, null, null, Duration, null, (PY) 50);

            personalBestLabel.ScaleTo (null, personalBestLabel.LocalScale * 1.2f, Duration, EaseType.linear);

            Effects.TrophyUnlocked ().Play ();
        }

        /// <summary>
        /// Brings back the three widgets Pause hides, runs the subclass hook, and calls onComplete
        /// after 0.4 s.
        /// </summary>
        public void DisplayScreenWidgets (Action onComplete)
        {
            pauseButton.Restore ();
            timerAndScorer.Restore ();
            recordButton.Restore ();

            OnDisplayScreenWidgets ();

            Wait.For (0.4f).Then (onComplete);
        }

        public void DisplaySilverMedal ()
        {
            Effects.EventUnlocked ().Play (0);

            CreateSilverMedal ();

            AnimateMedal ("SilverMedal2", ScorerAtlas.Silver);
        }

        /// <summary>
        /// The token given to the record button is disposed first; the static Environment teardown
        /// and Vignette disposal follow, and the subclass hook runs last, after the base widgets
        /// are gone.
        /// </summary>
        public void Dispose ()
        {
            disposeToken.DisposeIfNotNull ();
            countdown.DisposeIfNotNull ();
            overlays.DisposeIfNotNull ();
            pauseButton.DisposeIfNotNull ();
            timerAndScorer.DisposeIfNotNull ();
            messageLabel.DisposeIfNotNull ();
            personalBestLabel.DisposeIfNotNull ();

            Environment.TearDown ();
            Vignette.Dispose ();
            OnDispose ();
        }

        /// <summary>
        /// The Hide*Medal methods need the matching Create*Medal or Display*Medal call to have run
        /// first; until then the field is null.
        /// </summary>
        public void HideBronzeMedal ()
        {
            bronzeMedal.Disable ();
        }

        public void HideGoldMedal ()
        {
            goldMedal.Disable ();
        }

        public void HideSilverMedal ()
        {
            silverMedal.Disable ();
        }

        /// <summary>
        /// The overlay group is created first because the medal group and most widgets are parented
        /// to it. The medal group sits 138 scaled units left of the usable right edge and 128 down.
        /// </summary>
        public void LoadResources ()
        {
            Vignette.LoadResources ();

            overlays = new OverlayGroup ("Overlays");
            medals = new OverlayGroup ("Medals", null, new Point (YScreen.Usable.Right - (SX) 138, (SY) 128), overlays);

            CreateEnvironment ();

            TickerUnity.LoadResources ();
            
            pauseButton = CreatePauseButton (overlays, requestPause);
            countdown = new EventCountdown ("Countdown");
            CreateRecordButton ();
            timerAndScorer = CreateTimerAndScorer (overlays, viewModel.TargetTime, viewModel.ScorerText, viewModel.TimerRedToGreen, onTimerFired);
            messageLabel = CreateMessageLabel (overlays);
            personalBestLabel = CreatePersonalBestLabel ();
        }

        /// <summary>
        /// Hides the message and all three widgets, stops the timer and countdown, and slides the
        /// medals to 24 units past the screen width over 0.4 s. onComplete is scheduled to match
        /// that slide, and OnPause runs right away, before onComplete fires.
        /// </summary>
        public void Pause (Action onComplete = null)
        {
            HideMessageLabel ();

            pauseButton.Hide ();
            timerAndScorer.Hide ();
            timerAndScorer.StopTimer ();
            recordButton.Hide ();

            medals.MoveTo (null, EaseType.easeInQuad, null, null, null, 0.4f, YScreen.width + (SX) 24);

            personalBestLabel.StopAllTweens ();
            personalBestLabel.Disable ();

            countdown.Stop ();

            Wait.For (0.4f).Then (onComplete);

            OnPause ();
        }

        /// <summary>
        /// Stops only the timer; unlike Pause, every widget stays visible.
        /// </summary>
        public void PauseTimer ()
        {
            timerAndScorer.StopTimer ();
        }

        /// <summary>
        /// Places the camera and WatchMe at the arena's start pose before AnimateInCamera moves
        /// them to the table. The local viewModel hides the field and refers only to the arena
        /// data.
        /// </summary>
        public void PrepareScreen ()
        {
            Vignette.Show ();

            Screen2.FadeIn ();

            var camera = Instances.Common.Camera;
            var watchMe = Instances.Common.WatchMe;
            var viewModel = this.viewModel.ArenaData;

            camera.Position = viewModel.CameraStartPosition;
            camera.Rotation = Quaternion.Euler (viewModel.CameraStartRotation);

            watchMe.Position = viewModel.WatchMeStartPosition;
        }

        /// <summary>
        /// Reverses SaveGameState by copying the stored components back into Unity vectors, along
        /// with the field of view.
        /// </summary>
        public void Recover (TimedEventViewGameState state)
        {
            Vignette.Show ();

            var cameraPosition = state.CameraPosition;
            var watchMePosition = state.WatchMePosition;

            Instances.Common.Camera.Position = new Vector3 (cameraPosition.X, cameraPosition.Y, cameraPosition.Z);
            Instances.Common.WatchMe.Position = new Vector3 (watchMePosition.X, watchMePosition.Y, watchMePosition.Z);

            Instances.Common.Camera.FieldOfView = state.FieldOfView;
        }

        /// <summary>
        /// Mirrors Pause: the widgets return and the medals slide to 162 units left of the screen
        /// width over the same 0.4 s as the onComplete delay.
        /// </summary>
        public void Resume (Action onComplete = null)
        {
            pauseButton.Restore ();
            timerAndScorer.Restore ();
            recordButton.Restore ();

            medals.MoveTo (null, EaseType.easeInQuad, null, null, null, 0.4f, YScreen.width - (SX) 162);

            Wait.For (0.4f).Then (onComplete);

            OnResume ();
        }

        public void ResumeTimer ()
        {
            timerAndScorer.StartTimer ();
        }

        /// <summary>
        /// Copies camera and WatchMe positions into DTOs together with the field of view, so
        /// Recover can restore them later.
        /// </summary>
        public TimedEventViewGameState SaveGameState ()
        {
            var cameraPosition = Instances.Common.Camera.Position;
            var watchMePosition = Instances.Common.WatchMe.Position;

            return new TimedEventViewGameState
            {
                CameraPosition = new Vector3Dto (cameraPosition.x, cameraPosition.y, cameraPosition.z),
                WatchMePosition = new Vector3Dto (watchMePosition.x, watchMePosition.y, watchMePosition.z),
                FieldOfView = Instances.Common.Camera.FieldOfView
            };
        }

        public void SetScore (int score)
        {
            timerAndScorer.Score = score;
        }

        /// <summary>
        /// The countdown's completion goes to onComplete; the subclass hook runs at once, not when
        /// the countdown ends.
        /// </summary>
        public void StartCountdown (Action onComplete)
        {
            countdown.Start (onComplete);
            OnStartCoundown ();
        }

        public void StartTimer ()
        {
            timerAndScorer.StartTimer ();
        }

        /// <summary>
        /// Each call cancels earlier tweens and restarts from alpha 0 at mid-width, 290 units down.
        /// The text fades in over 0.3 s, then a second fade takes it back to 0, and the label is
        /// then disabled.
        /// </summary>
        public void WriteMessage (string text)
		{
			messageLabel.Enable ();

			messageLabel.StopAllTweens ();
			messageLabel.SetAlpha (0);

			messageLabel.LocalPosition = new Point (YScreen.width / 2, (SY) 290);
			messageLabel.Text = text;

			messageLabel.FadeTo (1, null, EaseType.linear, null, true, LoopType.none, null, 0.3f, null, () => messageLabel.FadeTo (0, 0.6f, EaseType.linear, null, true, LoopType.none, null, 0.5f, null, () =>
            {
                messageLabel.Disable ();
            }));
		}

        /// <summary>
        /// Medal slots in the group are 0 for gold, 46 for silver and 92 for bronze on X, all at Y
        /// 0.
        /// </summary>
        protected void CreateBronzeMedal ()
        {
            bronzeMedal = CreateMedal ("BronzeMedal", ScorerAtlas.Bronze, medals, new Point ((SX) 92, 0));
        }

        protected void CreateGoldMedal ()
        {
            goldMedal = CreateMedal ("GoldMedal", ScorerAtlas.Gold, medals, new Point ());
        }

        protected void CreateSilverMedal ()
        {
            silverMedal = CreateMedal ("SilverMedal", ScorerAtlas.Silver, medals, new Point ((SX) 46, 0));
        }

        /// <summary>
        /// A copy three times the size pops up mid-screen and fades out over 1 second, while the
        /// medal just created stays in the medals group.
        /// </summary>
        void AnimateMedal (string name, Sprite sprite)
        {
            // The copy is parented to the overlays and placed at the screen centre with pivot
            // centred, so it grows around its middle.
            var medal = Graphic.Create (Materials.OverlayScorerAtlas, sprite, null, name, new Point (YScreen.width / 2f, YScreen.height / 2f), null, 5f, overlays, 1f, GuiPivotPoints.MiddleCentre);

            medal.ScaleTo (null, medal.LocalScale * 3f, 1f, EaseType.easeOutQuad);

            // The copy is destroyed once its fade ends; the medal from Create*Medal is a separate
            // object and remains.
            medal.FadeTo (0, null, EaseType.linear, null, true, LoopType.none, null, 1f, null, () => medal.Destroy ());
        }

        IInstance CreateMedal (string name, Sprite sprite, IInstance parent, Point position)
        {
            return Graphic.Create (Materials.OverlayScorerAtlas, sprite, null, name, position, parent: parent);
        }

        void CreateRecordButton ()
        {
            // The factory places the button at 82, 153 under the overlays and ties it to
            // disposeToken.
            recordButton = SL.Get <IScreenFactory> ().TempWidgets.CreateRecordButton (overlays, (SX) 82, (SY) 153, disposeToken);
        }

        /// <summary>
        /// Stopping the tweens first keeps WriteMessage's fade chain from showing or disabling the
        /// label partway through. The label then slides 200 units left while fading out over 0.3 s,
        /// and is disabled.
        /// </summary>
        void HideMessageLabel ()
        {
            messageLabel.StopAllTweens ();

            messageLabel.MoveTo (null, EaseType.linear, null, null, 0.3f, -(SX) 200);

            messageLabel.FadeTo (0, null, EaseType.linear, null, true, LoopType.none, null, 0.3f, null, () => messageLabel.Disable ());
        }

        /// <summary>
        /// The On* hooks are empty by default; subclasses override them to act alongside the
        /// matching public step.
        /// </summary>
        protected virtual void OnDisplayScreenWidgets ()
        {
        }

        protected virtual void OnDispose ()
        {
        }

        protected virtual void OnPause ()
        {
        }

        protected virtual void OnResume ()
        {
        }

        protected virtual void OnStartCoundown ()
        {
        }
    }
}
