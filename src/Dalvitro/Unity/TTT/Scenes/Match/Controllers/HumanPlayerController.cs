/*
 * Drives the local human's bat in a match. It owns a HumanBat plus helpers that position, rotate,
 * follow and collide it, feeding them from touch start, hold and end. It reacts to IHumanBehaviour
 * events that pick return or service shots and run the serve. On bat-ball contact, a
 * HumanReturnShotInputData snapshot goes to the ball hitter, whose hit callback stops hitting,
 * reports BallIsHit to the behaviour and raises BallHit. Preference events swap the positioner and
 * adjust grip, offset and opacity.
 */
using System;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Data;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class HumanPlayerController : IPlayerController
    {
        private readonly HumanBallFollower ballFollower;
        private readonly HumanBallHitter ballHitter;
        private readonly HumanBat bat;
        private readonly HumanBatColliderTransformer batColliderTransformer;
        /// <summary>
        /// Samples bat.Position; its oldest sample is used as the previous bat position for
        /// collider moves and return-shot input.
        /// </summary>
        private readonly ValueTracker<Vector3> batPositionTracker;
        private readonly HumanBatRotator batRotator;
        private readonly IHumanBehaviour behaviour;
        private readonly ActionsToken disposeToken;
        private readonly HumanShotAndSpinnerProvider shotAndSpinnerProvider;
        /// <summary>
        /// Each call yields a new HumanBallSpinnerInputData pairing the live finger vector with the
        /// finger tracker's oldest sample.
        /// </summary>
        private readonly Func<HumanBallSpinnerInputData> ballSpinnerInputDataProvider;
        private readonly IInput fingerInput;
        private readonly ValueTracker<Vector3> fingerScreenPositionTracker;
        private readonly HumanInnerBatRotator innerBatRotator;
        private readonly HumanBatPositionerInputPlane inputPlane;
        private readonly InputSubscriber inputSubscriber;
        private IBall activeBall;
        /// <summary>
        /// Null until OnBatControlStyleChanged runs near the end of the constructor; replaced
        /// whenever the touch control preference changes.
        /// </summary>
        private IHumanBatPositioner batPositioner;
        private bool disposed;
        public HumanBallServer BallServer { get; private set; }

        /// <summary>
        /// Starts with an empty delegate so it can be invoked without a null check; subscribers
        /// have no reference to that delegate and cannot remove it.
        /// </summary>
        private Action<IBall> ballHit = delegate { };

        public event Action<IBall> BallHit
        {
            add { ballHit += value; }
            remove { ballHit -= value; }
        }

        private Action preBallHit = delegate { };

        public event Action PreBallHit
        {
            add { preBallHit += value; }
            remove { preBallHit -= value; }
        }

        public HumanPlayerController(HumanPlayer player, IHumanBehaviour humanBehaviour,
            IBoostProvider boostProvider, int batIndex, int skinId, HumanShotAndSpinnerProvider shotAndSpinnerProvider,
            bool allowTossedServes = true)
        {
            this.shotAndSpinnerProvider = shotAndSpinnerProvider;
            disposeToken = new ActionsToken();
            // The lambda reads fingerInput and fingerScreenPositionTracker when called, not when
            // created. It works even though both are assigned below, provided it is not invoked
            // before the constructor finishes.
            ballSpinnerInputDataProvider =
                () => new HumanBallSpinnerInputData(fingerInput.Vector, fingerScreenPositionTracker.GetOldestPosition());
            Player = player;
            bat = new HumanBat(batIndex, skinId, boostProvider, false, player.LongName);
            bat.CollidedWithBall += OnBatCollidedWithBall;
            fingerInput = InputFactory.Create();
            // The bat tracker looks back 0.01 s over at most 3 values; the finger tracker looks
            // back 0.03 s over at most 3.
            const float batPositionLookBackTimeSeconds = 1/100f;
            const int batPositionMaxPositionsToTrack = 3;
            batPositionTracker = new ValueTracker<Vector3>(batPositionLookBackTimeSeconds,
                batPositionMaxPositionsToTrack, () => bat.Position);
            
            const float fingerPosLookBackTimeSeconds = 3/100f;
            const int fingerPosMaxPositionsToTrack = 3;
            fingerScreenPositionTracker = new ValueTracker<Vector3>(fingerPosLookBackTimeSeconds,
                fingerPosMaxPositionsToTrack, () => fingerInput.Vector);
            batRotator = new HumanBatRotator(bat);
            innerBatRotator = new HumanInnerBatRotator(bat);
            ballFollower = new HumanBallFollower(bat);
            batColliderTransformer = new HumanBatColliderTransformer(bat);
            // The hitter starts with the provider's return shot; the behaviour's Use handlers
            // later replace its shot and spinner.
            ballHitter = new HumanBallHitter(bat)
            {
                Shot = this.shotAndSpinnerProvider.ReturnShot()
            };
            ballHitter.PreBatHitBall += () => preBallHit();
            ballHitter.BatHitBall += OnBallHit;
            // Defaults to 0 until a caller assigns another provider; PrepareToServeTheBall reads
            // it once per serve.
            BallServiceXProvider = () => 0;
            BallServer = new HumanBallServer(allowTossedServes);
            behaviour = humanBehaviour;
            behaviour.CompleteYourServiceSteps += CompleteServiceSteps;
            behaviour.DontHitTheBallAnymore += DontHitTheBallAnymore;
            behaviour.FollowTheBall += FollowTheBall;
            behaviour.PrepareToServeTheBall += PrepareToServeTheBall;
            behaviour.ServeTheBall += ServeTheBall;
            behaviour.StopFollowingTheBall += StopFollowingTheBall;
            behaviour.UseTheReturnShot += UseTheReturnShot;
            behaviour.UseTheBasicServiceShot += UseTheBasicServiceShot;
            behaviour.UseTheTossedServiceShot += UseTheTossedServiceShot;
            inputPlane = new HumanBatPositionerInputPlane();
            // Swaps the dispatcher from the world-layer detector to a human-bat detector on the
            // input plane; Dispose reverses both steps.
            InputDispatcher.Instance.DisableWorldLayerDetector();
            InputDispatcher.Instance.AddHumanBatInputDetector(inputPlane);
            inputSubscriber = inputPlane.AddComponent<InputSubscriber>();
            inputSubscriber.InputStarted += InputStarted;
            inputSubscriber.InputInside += InputSustained;
            inputSubscriber.InputEnded += InputEnded;
            // Both subscriptions are tied to disposeToken, so disposing the token ends them.
            Context.Eventing.SubscribeToEvent<InMatchHumanBatChange>(OnBatChanged, disposeToken);
            Context.Eventing.SubscribeToEvent<P1SkinChangedEvent>(OnSkinChanged, disposeToken);
            Settings.Preferences.GripChanged += OnBatGripChanged;
            Settings.Preferences.OffsetChanged += OnBatOffsetChanged;
            Settings.Preferences.OpacityChanged += OnBatOpacityChanged;
            Settings.Preferences.TouchChanged += OnBatControlStyleChanged;
            // Must run before anything uses batPositioner, since it creates the first positioner.
            // Offset is applied only inside its absolute branch, so no separate offset call is
            // made here.
            OnBatControlStyleChanged(Settings.Preferences.Touch);
            OnBatGripChanged(Settings.Preferences.Grip);
            OnBatOpacityChanged(Settings.Preferences.Opacity);
        }

        public IBat Bat => bat;

        public IPlayer Player { get; private set; }

        public Func<float> BallServiceXProvider { get; set; }

        public void Dispose()
        {
            // The disposed flag turns repeated calls into no-ops, so owned objects and dispatcher
            // state are released only once.
            if (disposed)
                return;
            disposed = true;
            disposeToken.Dispose();
            Settings.Preferences.GripChanged -= OnBatGripChanged;
            Settings.Preferences.OffsetChanged -= OnBatOffsetChanged;
            Settings.Preferences.OpacityChanged -= OnBatOpacityChanged;
            Settings.Preferences.TouchChanged -= OnBatControlStyleChanged;
            BallServer.DisposeIfNotNull();
            bat.DisposeIfNotNull();
            batPositionTracker.DisposeIfNotNull();
            fingerScreenPositionTracker.DisposeIfNotNull();
            inputPlane.DisposeIfNotNull();
            ballFollower.DisposeIfNotNull();
            InputDispatcher.Instance.RemoveHumanBatInputDetector();
            InputDispatcher.Instance.EnableWorldLayerDetector();
        }

        public void Handle(IPlayerEvent @event)
        {
            behaviour.Handle(@event);
        }

        public void HideBat()
        {
            batPositioner.HideBat();
        }

        /// <summary>
        /// The trackers are stopped but not restarted by Resume; they start again on the next
        /// InputStarted.
        /// </summary>
        public void Pause()
        {
            InputDispatcher.Instance.DisableHumanBatInputDetector();
            batPositionTracker.Stop();
            fingerScreenPositionTracker.Stop();
            BallServer.Pause();
            HideBat();
        }

        public void Reset()
        {

        }

        public void Resume()
        {
            InputDispatcher.Instance.EnableHumanBatInputDetector();
            ShowBat();
            BallServer.Resume();
        }
        
        public void ResumeVisual()
        {
        	InputDispatcher.Instance.EnableHumanBatInputDetector();
            ShowBat();
        }
        
        /// <summary>
        /// The ball is kept for the next PrepareToServeTheBall, which passes it to the ball server,
        /// so this must be called before a serve.
        /// </summary>
        public void SetBall(IBall ball)
        {
            activeBall = ball;
            ballFollower.SetBall(ball);
        }

        public void ShowBat()
        {
            batPositioner.ShowBat();
        }

        private void CompleteServiceSteps()
        {
            // Detaches the BallServer.BatMoved handler attached in PrepareToServeTheBall, so bat
            // motion stops reaching the server.
            bat.Moved -= BallServer.BatMoved;
            BallServer.Disable();
        }

        private void DontHitTheBallAnymore()
        {
            ballHitter.Stop();
        }

        private void FollowTheBall()
        {
            ballFollower.Start();
        }

        private void InputEnded(Vector3 vector3)
        {
            batPositioner.Stop();
            batPositionTracker.Stop();
            fingerScreenPositionTracker.Stop();
            // With the bat disabled, as absolute control leaves it, the hitter runs only from
            // InputStarted to InputEnded. With it enabled, UseTheReturnShot starts the hitter
            // instead and lifting the finger leaves it running.
            if (!bat.Enabled)
                ballHitter.Stop();
        }

        private void InputStarted(Vector3 hitPoint)
        {
            if (!bat.Enabled)
                ballHitter.Start();
            batPositioner.Start(hitPoint);
            batRotator.Start();
            innerBatRotator.Start();
            batPositionTracker.Start();
            fingerScreenPositionTracker.Start();
        }

        private void InputSustained(Vector3 hitPoint)
        {
            batPositioner.Move(hitPoint);
            batRotator.Move();
            innerBatRotator.Move();
            ballFollower.Move();
            batColliderTransformer.Move(batPositionTracker.GetOldestPosition());
        }

        private void OnBallHit(IBall ball, Vector3 targetPosition)
        {
            // Hitting and following are halted first; the behaviour receives BallIsHit and the hit
            // sound plays before BallHit subscribers are notified.
            ballHitter.DisableFor(0.4f);
            ballHitter.Stop();
            ballFollower.Stop();
            Handle(new BallIsHit());
            ball.Sfx.HitByBat(ball.Position, ball.Rigidbody.Velocity);
            ballHit(ball);
        }

        private void OnBatChanged(InMatchHumanBatChange e)
        {
            bat.ChangeTo(e.Index);
        }
        
        private void OnBatCollidedWithBall(IBall ball)
        {
            // Snapshots current and oldest bat and finger positions at the moment of contact and
            // passes them with the ball to the hitter.
            var dataProvider = new HumanReturnShotInputData(bat.Position, batPositionTracker.GetOldestPosition(),
                fingerInput.Vector, fingerScreenPositionTracker.GetOldestPosition());
            ballHitter.BallCloseToBat(ball, dataProvider);
        }

        private void OnBatControlStyleChanged(BatControl control)
        {
            // Relative control leaves the bat's enabled state and offset untouched; absolute
            // control disables the bat and copies the stored offset into the new positioner.
            if (control == BatControl.Relative)
                SwitchBatControl(new HumanRelativeBatPositioner(bat, inputPlane));
            else
            {
                bat.Disable();
                SwitchBatControl(new HumanAbsoluteBatPositioner(bat, inputPlane));
                batPositioner.Offset = Settings.Preferences.Offset;
            }
        }

        private void OnBatGripChanged(BatGrip grip)
        {
            bat.Grip = grip;
            // Sets the follower's MinimumYOverTable to 2.9 for penhold grip and 3 for every other
            // grip.
            ballFollower.MinimumYOverTable = grip == BatGrip.Penhold ? 2.9f : 3;
        }

        private void OnBatOffsetChanged(float offset)
        {
            batPositioner.Offset = offset;
        }

        private void OnBatOpacityChanged(float opacity)
        {
            // The preference is rescaled by UnitScaleToRange with bounds 0.3 and 1 before it
            // reaches the bat.
            var scaledOp = NumericExtensions.UnitScaleToRange(opacity, 0.3f, 1);
            bat.Opacity = scaledOp;
        }

        private void OnSkinChanged(P1SkinChangedEvent e)
        {
            bat.ChangeSkinTo(e.SkinId);
        }

        private void PrepareToServeTheBall()
        {
            ballHitter.Pause();
            // The hitter is paused, then the server can resume or pause it through the two
            // callbacks. The third callback broadcasts PlayerIsAboutToServe and hands BallIsTossed
            // to the behaviour. Bat movement is routed to the server until ServeTheBall or
            // CompleteServiceSteps detaches it.
            BallServer.Enable(activeBall, BallServiceXProvider(), ballHitter.Resume, ballHitter.Pause, () =>
            {
                Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.PlayerIsAboutToServe());
                Handle(new BallIsTossed());
            });
            bat.Moved += BallServer.BatMoved;
        }

        private void ServeTheBall()
        {
            Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.PlayerIsAboutToServe());
            bat.Moved -= BallServer.BatMoved;
            BallServer.BallHit();
            BallServer.Disable();
        }

        private void StopFollowingTheBall()
        {
            ballFollower.Stop();
        }

        private void SwitchBatControl(IHumanBatPositioner positioner)
        {
            // Every new positioner gets the in-play constraints; settings such as Offset must be
            // set after this call.
            batPositioner = positioner;
            batPositioner.Constraints = HumanBatConstraints.InPlayConstraints;
        }

        private void UseTheReturnShot()
        {
            if (bat.Enabled)
                ballHitter.Start();
            var spinner = shotAndSpinnerProvider.ReturnSideSpinner();
            // Return spin uses the bat's boosted spin, while the tossed serve uses plain bat.Spin.
            spinner.Configure(bat.SpinWithBoostApplied, bat, ballSpinnerInputDataProvider);
            ballHitter.Spinner = spinner;
            ballHitter.Shot = shotAndSpinnerProvider.ReturnShot();
        }

        private void UseTheBasicServiceShot()
        {
            ballHitter.Start();
            // The basic serve bypasses the provider: a NullBallSpinner and a BasicServiceShot are
            // created directly.
            ballHitter.Spinner = new NullBallSpinner();
            ballHitter.Shot = new BasicServiceShot();
        }

        private void UseTheTossedServiceShot()
        {
            ballHitter.Start();
            var spinner = shotAndSpinnerProvider.ServiceSideSpinner();
            spinner.Configure(bat.Spin, bat, ballSpinnerInputDataProvider);
            ballHitter.Spinner = spinner;
            ballHitter.Shot = shotAndSpinnerProvider.ServiceShot();
        }
    }
}
