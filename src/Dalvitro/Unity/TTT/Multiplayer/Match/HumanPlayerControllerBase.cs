/*
 * Shared core for a human-controlled bat. The constructor builds the bat and the helpers that
 * position, rotate and follow with it, routes touch on an input plane to them, and subscribes to
 * bat, skin and preference changes. Touch start, move and end drive the positioner, the rotators,
 * the follower and two trackers; the trackers' oldest buffered values feed the collider, hit and
 * spin input data. Derived classes route player events through OnHandle and call the protected
 * steps that set up serving and pick shots. A hit reported by the ball hitter stops the hitter and
 * follower, feeds BallIsHit back into Handle and raises BallHit. Dispose undoes subscriptions and
 * input detector changes, and a second call does nothing.
 */
using System;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Behaviours.Inputs;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.TTT.BroadcastEvents;
using BatControl = Dalvitro.Unity.TTT.Data.BatControl;
using BatGrip = Dalvitro.Unity.TTT.Data.BatGrip;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
  public abstract class HumanPlayerControllerBase : IPlayerController, IDisposable
  {
    /// <summary>
    /// Starts as an empty lambda, so OnBallHit can invoke it without a null check; the BallHit
    /// event adds and removes handlers on this field.
    /// </summary>
    private Action<IBall> ballHit = a => {};
    private readonly HumanBallFollower ballFollower;
    protected readonly HumanBallHitter ballHitter;
    private readonly Func<HumanBallSpinnerInputData> ballSpinnerInputDataProvider;
    protected readonly HumanBat bat;
    private readonly HumanBatColliderTransformer batColliderTransformer;
    private readonly ValueTracker<Vector3> batPositionTracker;
    private readonly HumanBatRotator batRotator;
    private readonly IInput fingerInput;
    private readonly ValueTracker<Vector3> fingerScreenPositionTracker;
    private readonly HumanInnerBatRotator innerBatRotator;
    private readonly HumanBatPositionerInputPlane inputPlane;
    /// <summary>
    /// Empty by default for the same reason as ballHit; the hitter's PreBatHitBall reaches it
    /// through the lambda in the constructor.
    /// </summary>
    private Action preBallHit = () => {};
    private readonly HumanShotAndSpinnerProvider shotAndSpinnerProvider;
    protected readonly ActionsToken token;
    private IBall ball;
    /// <summary>
    /// First assigned when the constructor calls OnBatControlStyleChanged, and replaced on each
    /// later control style change. ShowBat, HideBat, the offset handler and the input handlers all
    /// use whichever positioner is current.
    /// </summary>
    private IHumanBatPositioner batPositioner;
    private bool disposed;
    /// <summary>
    /// Set when the toss callback has already broadcast PlayerIsAboutToServe, so ServeTheBall does
    /// not broadcast it again. It is cleared at each PrepareToServeTheBall.
    /// </summary>
    private bool serviceBroadcast;

    protected HumanPlayerControllerBase(HumanPlayer player, IBoostProvider boostProvider, byte batId, ushort skinId, HumanShotAndSpinnerProvider shotAndSpinnerProvider, 
      bool allowTossedServes = true)
    {
      this.shotAndSpinnerProvider = shotAndSpinnerProvider;
      
      this.token = new ActionsToken();
      // Evaluated on each call, so a spinner configured once still reads the current finger vector
      // and the oldest tracked finger position at the time it asks.
      this.ballSpinnerInputDataProvider = () => new HumanBallSpinnerInputData(this.fingerInput.Vector, this.fingerScreenPositionTracker.GetOldestPosition());
      this.Player = player;
      this.bat = new HumanBat(batId, skinId, boostProvider, false, player.LongName);
      this.bat.CollidedWithBall += new Action<IBall>(this.OnBatCollidedWithBall);
      this.fingerInput = InputFactory.Create();
      // Both trackers keep a buffer of 3 values. The bat tracker uses a 0.01 threshold and the
      // finger tracker 0.03; their oldest values are what the collider transform, return shot data
      // and spin data use alongside the current bat position and finger vector.
      float deltaMovementThreshold = 0.01f;
      int bufferSize = 3;
      this.batPositionTracker = new ValueTracker<Vector3>(deltaMovementThreshold, bufferSize, () => this.bat.Position);
      this.fingerScreenPositionTracker = new ValueTracker<Vector3>(0.03f, bufferSize, () => this.fingerInput.Vector);
      this.batRotator = new HumanBatRotator(this.bat);
      this.innerBatRotator = new HumanInnerBatRotator(this.bat);
      this.ballFollower = new HumanBallFollower(this.bat);
      this.batColliderTransformer = new HumanBatColliderTransformer(this.bat);
      // Starts with the return shot, so the hitter holds a shot before any behaviour event chooses
      // one.
      this.ballHitter = new HumanBallHitter(this.bat) { Shot = this.shotAndSpinnerProvider.ReturnShot() };
        // Goes through a lambda that reads the preBallHit field at call time, so handlers added to
        // PreBallHit after construction are still reached.
        this.ballHitter.PreBatHitBall += new Action(() => this.preBallHit());
      this.ballHitter.BatHitBall   += new Action<IBall, Vector3>(this.OnBallHit);
      // Defaults to 0 until a caller replaces it. This is the serve x value passed to
      // BallServer.Enable.
      this.BallServiceXProvider     = () => 0.0f;
      this.BallServer  = new HumanBallServer(allowTossedServes);
      this.inputPlane  = new HumanBatPositionerInputPlane();
      // Touch goes to the bat input plane instead of the world layer while this controller lives.
      // Dispose reverses both calls.
      InputDispatcher.Instance.DisableWorldLayerDetector();
      InputDispatcher.Instance.AddHumanBatInputDetector(this.inputPlane);
      InputSubscriber component = this.inputPlane.AddComponent<InputSubscriber>();
      component.InputStarted  += new Action<Vector3>(this.InputStarted);
      component.InputInside   += new Action<Vector3>(this.InputSustained);
      component.InputEnded    += new Action<Vector3>(this.InputEnded);
      Eventing.SubscribeToEvent<InMatchHumanBatChange>(new Action<InMatchHumanBatChange>(this.OnBatChanged), this.token);
      Eventing.SubscribeToEvent<P1SkinChangedEvent>(new Action<P1SkinChangedEvent>(this.OnSkinChanged), this.token);
      Preferences.GripChanged     += new Action<BatGrip>(this.OnBatGripChanged);
      Preferences.OffsetChanged   += new Action<float>(this.OnBatOffsetChanged);
      Preferences.OpacityChanged  += new Action<float>(this.OnBatOpacityChanged);
      Preferences.TouchChanged    += new Action<BatControl>(this.OnBatControlStyleChanged);
      // Applies the current preferences once, because the change events cover only later changes.
      // Control style comes first, so a positioner exists before anything else needs one; only the
      // absolute style also applies the stored offset.
      this.OnBatControlStyleChanged(Preferences.Touch);
      this.OnBatGripChanged(Preferences.Grip);
      this.OnBatOpacityChanged(Preferences.Opacity);
    }

    public event Action<IBall> BallHit
    {
      add{ this.ballHit += value; }
      remove{ this.ballHit -= value; }
    }

    public event Action PreBallHit
    {
        add { this.preBallHit += value; }
        remove { this.preBallHit -= value; }
    }

    public HumanBallServer BallServer { get; private set; }

    public Func<float> BallServiceXProvider { get; set; }

    public IBat Bat
    {
      get { return this.bat; }
    }

    public IPlayer Player { get; private set; }

    public void Dispose()
    {
      if (this.disposed)
        return;
      this.disposed = true;
      // The Eventing subscriptions were made with this token, while the preference handlers are
      // removed one by one below.
      this.token.Dispose();
      Preferences.GripChanged    -= new Action<BatGrip>(this.OnBatGripChanged);
      Preferences.OffsetChanged  -= new Action<float>(this.OnBatOffsetChanged);
      Preferences.OpacityChanged -= new Action<float>(this.OnBatOpacityChanged);
      Preferences.TouchChanged   -= new Action<BatControl>(this.OnBatControlStyleChanged);
      this.BallServer.DisposeIfNotNull();
      this.bat.DisposeIfNotNull();
      this.batPositionTracker.DisposeIfNotNull();
      this.fingerScreenPositionTracker.DisposeIfNotNull();
      this.inputPlane.DisposeIfNotNull();
      this.ballFollower.DisposeIfNotNull();
      InputDispatcher.Instance.RemoveHumanBatInputDetector();
      InputDispatcher.Instance.EnableWorldLayerDetector();
      // Runs after the base teardown, so derived cleanup sees the world layer detector already
      // re-enabled.
      this.OnDispose();
    }

    protected virtual void OnDispose()
    {
    }

    public void Handle(IPlayerEvent @event)
    {
      this.OnHandle(@event);
    }

    protected virtual void OnHandle(IPlayerEvent @event)
    {
    }

    public void HideBat()
    {
      this.batPositioner.HideBat();
    }

    /// <summary>
    /// Stops input, tracking and serving, hides the bat, and then lets the derived class react
    /// through OnPause.
    /// </summary>
    public void Pause()
    {
      InputDispatcher.Instance.DisableHumanBatInputDetector();
      this.batPositionTracker.Stop();
      this.fingerScreenPositionTracker.Stop();
      this.BallServer.Pause();
      this.HideBat();
      this.OnPause();
    }

    public void Reset()
    {
    }

    /// <summary>
    /// Unlike ResumeVisual, this also resumes the ball server. The trackers stopped in Pause
    /// restart only with the next touch, in InputStarted.
    /// </summary>
    public void Resume()
    {
      InputDispatcher.Instance.EnableHumanBatInputDetector();
      this.ShowBat();
      this.BallServer.Resume();
    }

    public void ResumeVisual()
    {
      InputDispatcher.Instance.EnableHumanBatInputDetector();
      this.ShowBat();
    }

    /// <summary>
    /// PrepareToServeTheBall hands the stored ball to the server; the follower gets the same ball
    /// here.
    /// </summary>
    public void SetBall(IBall ball)
    {
      this.ball = ball;
      this.ballFollower.SetBall(ball);
    }

    public void ShowBat()
    {
      this.batPositioner.ShowBat();
    }

    /// <summary>
    /// Detaches the server from bat movement and disables it without calling BallServer.BallHit,
    /// unlike ServeTheBall.
    /// </summary>
    protected void CompleteServiceSteps()
    {
      this.bat.Moved -= new Action<Vector3>(this.BallServer.BatMoved);
      this.BallServer.Disable();
    }

    protected void FollowTheBall()
    {
      this.ballFollower.Start();
    }

    /// <summary>
    /// Positioning and tracking always stop here. The hitter is stopped only while the bat reports
    /// itself not enabled, the same condition under which InputStarted starts it.
    /// </summary>
    private void InputEnded(Vector3 vector3)
    {
      this.batPositioner.Stop();
      this.batPositionTracker.Stop();
      this.fingerScreenPositionTracker.Stop();
      if (this.bat.Enabled)
        return;
      this.ballHitter.Stop();
    }

    private void InputStarted(Vector3 hitPoint)
    {
      if (!this.bat.Enabled)
        this.ballHitter.Start();
      this.batPositioner.Start(hitPoint);
      this.batRotator.Start();
      this.innerBatRotator.Start();
      this.batPositionTracker.Start();
      this.fingerScreenPositionTracker.Start();
    }

    /// <summary>
    /// Called for each sustained touch. The collider transformer receives the oldest tracked bat
    /// position rather than the current one.
    /// </summary>
    private void InputSustained(Vector3 hitPoint)
    {
      this.batPositioner.Move(hitPoint);
      this.batRotator.Move();
      this.innerBatRotator.Move();
      this.ballFollower.Move();
      this.batColliderTransformer.Move(this.batPositionTracker.GetOldestPosition());
    }

    /// <summary>
    /// Locks the hitter out for 0.6 and stops it and the follower. BallIsHit then goes through
    /// Handle, so derived handling sees the hit before the hit sound plays and BallHit listeners
    /// run.
    /// </summary>
    private void OnBallHit(IBall ball, Vector3 targetPosition)
    {
      this.ballHitter.DisableFor(0.6f);
      this.ballHitter.Stop();
      this.ballFollower.Stop();
      this.Handle(new BallIsHit());
      ball.Sfx.HitByBat(ball.Position, ball.Rigidbody.Velocity);
      this.ballHit(ball);
    }

    private void OnBatChanged(InMatchHumanBatChange e)
    {
      this.bat.ChangeTo(e.Index);
    }

    /// <summary>
    /// Builds the return shot input from the current bat position and finger vector, together with
    /// the oldest tracked value of each.
    /// </summary>
    private void OnBatCollidedWithBall(IBall ball)
    {
      this.ballHitter.BallCloseToBat(ball, new HumanReturnShotInputData(this.bat.Position, this.batPositionTracker.GetOldestPosition(), this.fingerInput.Vector, this.fingerScreenPositionTracker.GetOldestPosition()));
    }

    /// <summary>
    /// Relative control uses the new positioner as it is. Absolute control first calls
    /// bat.Disable(0f) and then copies the stored offset onto the positioner; the relative branch
    /// leaves its offset unset.
    /// </summary>
    private void OnBatControlStyleChanged(BatControl control)
    {
      if (control == BatControl.Relative)
      {
        this.SwitchBatControl(new HumanRelativeBatPositioner(this.bat, this.inputPlane));
      }
      else
      {
        this.bat.Disable(0f);
        this.SwitchBatControl(new HumanAbsoluteBatPositioner(this.bat, this.inputPlane));
        this.batPositioner.Offset = Preferences.Offset;
      }
    }

    private void OnBatGripChanged(BatGrip grip)
    {
      this.bat.Grip = grip;
      // The penhold grip lets the follower keep the bat 0.1 lower over the table, at 2.9 instead of
      // 3.
      this.ballFollower.MinimumYOverTable = grip == BatGrip.Penhold ? 2.9f : 3f;
    }

    private void OnBatOffsetChanged(float offset)
    {
      this.batPositioner.Offset = offset;
    }

    private void OnBatOpacityChanged(float opacity)
    {
        this.bat.Opacity = opacity.Denorm(0.3f, 1f);
    }

    protected virtual void OnPause()
    {
    }

    private void OnSkinChanged(P1SkinChangedEvent e)
    {
      this.bat.ChangeSkinTo(e.SkinId);
    }

    /// <summary>
    /// Pauses the hitter and enables the server with the stored ball, the serve x from
    /// BallServiceXProvider, and callbacks to resume and pause the hitter. A toss callback
    /// broadcasts PlayerIsAboutToServe, records that it did, and feeds BallIsTossed into Handle.
    /// Bat moves then reach the server until ServeTheBall or CompleteServiceSteps unsubscribes;
    /// each call here adds one subscription.
    /// </summary>
    protected void PrepareToServeTheBall()
    {
      // Cleared so that a serve hit without the toss callback firing still broadcasts once in
      // ServeTheBall.
      this.serviceBroadcast = false;
      this.ballHitter.Pause();
      this.BallServer.Enable(this.ball, this.BallServiceXProvider(), new Action(this.ballHitter.Resume), new Action(this.ballHitter.Pause), () =>
      {
        this.serviceBroadcast = true;
        Eventing.BroadcastEvent<PlayerIsAboutToServe>(new PlayerIsAboutToServe());
        this.Handle(new BallIsTossed());
      });
      this.bat.Moved += new Action<Vector3>(this.BallServer.BatMoved);
    }

    protected void ServeTheBall()
    {
      // Broadcasts only if the toss callback has not, so each serve is announced once.
      if (!this.serviceBroadcast)
        Eventing.BroadcastEvent<PlayerIsAboutToServe>(new PlayerIsAboutToServe());
      this.bat.Moved -= new Action<Vector3>(this.BallServer.BatMoved);
      this.BallServer.BallHit();
      this.BallServer.Disable();
    }

    protected void StopFollowingTheBall()
    {
      this.ballFollower.Stop();
    }

    /// <summary>
    /// Every new positioner starts with the in-play constraints.
    /// </summary>
    private void SwitchBatControl(IHumanBatPositioner positioner)
    {
      this.batPositioner = positioner;
      this.batPositioner.Constraints = HumanBatConstraints.InPlayConstraints;
    }

    /// <summary>
    /// The hitter starts here only while the bat is enabled. The spinner uses spin with boost
    /// applied, whereas the tossed serve uses the bat's plain Spin.
    /// </summary>
    protected void UseTheReturnShot()
    {
      if (this.bat.Enabled)
        this.ballHitter.Start();
      IHumanBallSpinner ballSpinner = this.shotAndSpinnerProvider.ReturnSideSpinner();
      ballSpinner.Configure(this.bat.SpinWithBoostApplied, this.bat, this.ballSpinnerInputDataProvider, false);
      this.ballHitter.Spinner = ballSpinner;
      this.ballHitter.Shot = this.shotAndSpinnerProvider.ReturnShot();
    }

    /// <summary>
    /// Starts the hitter unconditionally, then gives it the service spinner and the service shot
    /// from the provider.
    /// </summary>
    protected void UseTheTossedServiceShot()
    {
      this.ballHitter.Start();
      IHumanBallSpinner ballSpinner = this.shotAndSpinnerProvider.ServiceSideSpinner();
      ballSpinner.Configure(this.bat.Spin, this.bat, this.ballSpinnerInputDataProvider, false);
      this.ballHitter.Spinner = ballSpinner;
      this.ballHitter.Shot = this.shotAndSpinnerProvider.ServiceShot();
    }
  }
}
