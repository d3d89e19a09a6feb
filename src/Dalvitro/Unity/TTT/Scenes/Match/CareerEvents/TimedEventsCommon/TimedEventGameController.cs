/*
 * Runs one timed career event between a human and a CPU player. It builds the ball, both player
 * controllers, a MostReturnsUmpire and an event broker. Subclasses report physical contacts
 * through the protected BallHit and BallCrossedTheNet methods. The broker turns each contact into
 * an umpire event, or one is built directly, and it reaches the umpire through TellTheUmpire. The
 * umpire answers through the handlers wired in CreateTheUmpire. Those handlers notify the
 * controllers and call virtual hooks such as OnFault, OnWinner and OnGoodService, and umpire.Play
 * restarts the rally cycle after a begin, a let, a replay and each completed point.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon
{
    using System;
    using Data;
    using static Data.Settings;
    using Extensions;
    using Models;
    using Models.Behaviours.Events;
    using Models.Behaviours.Human;
    using Models.MatchPlay;
    using Models.MatchPlay.PointRules.Events;
    using Scenes.Match.Controllers;
    using Scenes.Match.Controllers.Human;
    using Scenes.Match.Controllers.Human.Shots;
    using Scenes.Match.Models;
    using Scenes.Match.CareerEvents.MostReturns;
    using Scenes.Match.Widgets;
    using UnityEngine;
using Dalvitro.Unity.Extensions;

    /// <summary>
    /// Subclasses supply the collider setup and the ball shadow animator. CreateBallShadowAnimator
    /// is called from this base constructor, so an override runs before the subclass constructor
    /// body has set any of its own fields.
    /// </summary>
    public abstract class TimedEventGameController : TimedEventPlayController
    {
        protected readonly Ball ball;
        private readonly BallTableContactMarker contactMarker;
        private readonly EventBroker eventBroker;
        private readonly Player player1;
        private readonly int humanBatIndex;
        private readonly Action onReturn;
        private readonly PlayerControllers playerControllers;
        private readonly TimerGroup timers;
        /// <summary>
        /// Stays null until ConfigureCamera runs in OnBegin, so BallHitBy, OnGoodService and
        /// OnServeWhenReady must not run before Begin.
        /// </summary>
        protected CameraBallRetreatBehaviour cameraBallRetreat;
        /// <summary>
        /// Not readonly because it is assigned inside CreateTheUmpire rather than directly in the
        /// constructor.
        /// </summary>
        private MostReturnsUmpire umpire;

        protected TimedEventGameController(Player player1, CpuPlayer player2, int humanBatIndex, Ball.Colour ballColour, 
                                           TTT.Models.ColliderData colliderData, Action onReturn)
        {
            this.player1 = player1;
            this.humanBatIndex = humanBatIndex;
            this.onReturn = onReturn;

            this.ball = new Ball(ballColour);
            this.timers = new TimerGroup();

            this.ball.ShadowAnimator = this.CreateBallShadowAnimator();

            var humanController = this.CreateHumanPlayerController(player1);
            var cpuController = new CpuPlayerController(player2, colliderData);

            // Each handler ignores the ball argument and reports the player its controller was
            // built for.
            humanController.BallHit += b => this.BallHitBy(player1);
            cpuController.BallHit += b => this.BallHitBy(player2);

            this.playerControllers = new PlayerControllers(humanController, cpuController);
            this.playerControllers.SetBall(this.ball);

            this.CreateTheUmpire(player1, player2);

            // The broker receives getters rather than values, so it reads the umpire's current
            // server and hitter each time it needs them.
            this.eventBroker = new EventBroker(player1, player2, () => this.umpire.Server, () => this.umpire.Hitter);

            this.contactMarker = new BallTableContactMarker(ballColour);
        }

        /// <summary>
        /// Delay in seconds that Umpire_ServeWhenReady waits before prompting the serve. It is zero
        /// unless set.
        /// </summary>
        public float WaitBeforeServe { get; set; }

        protected abstract void ConfigureColliders();

        protected abstract BallShadowAnimator CreateBallShadowAnimator();

        protected void BallCrossedTheNet(IBall ball)
        {
            this.playerControllers.PassEvent(new BallCrossesTheNet());
            this.contactMarker.BallCrossedTheNet();
        }

        /// <summary>
        /// The camera, contact marker and ball react first. The broker then maps the hit to an
        /// umpire event, and only after the umpire has observed it are the controllers told, with
        /// the hitter passed alongside.
        /// </summary>
        protected virtual void BallHitBy(Player player)
        {
            this.cameraBallRetreat.BallHit();
            this.contactMarker.BallHitByPlayer();
            this.ball.OnHitByBat();

            var eventToFire = this.eventBroker.BallHitBy(player);
            
            this.TellTheUmpire(eventToFire);

            this.playerControllers.PassEvent(new OpponentHitsTheBall(), player);
        }

        protected void BallHitEnvironment(IBall ball, CollidableObjects something)
        {
            ball.OnHitEnvironment();
            this.TellTheUmpire(this.eventBroker.ColliderHit(something));
        }

        /// <summary>
        /// Records where the ball landed, marks a table contact on the ball, and reports the
        /// contact to the broker as CollidableObjects.FarSide.
        /// </summary>
        protected void BallHitFarSide(IBall ball)
        {
            this.contactMarker.BallHitFarSide(ball.Position);
            ball.OnHitTable();
            this.TellTheUmpire(this.eventBroker.ColliderHit(CollidableObjects.FarSide));
        }

        protected void BallHitNearSide(IBall ball, CollidableObjects collidedWith)
        {
            this.contactMarker.BallHitNearSide(ball.Position, collidedWith);
            this.TellTheUmpire(this.eventBroker.ColliderHit(collidedWith));
        }

        /// <summary>
        /// A net hit bypasses the broker and sends BallHitsTheNet straight to the umpire.
        /// </summary>
        protected void BallHitNet(IBall ball)
        {
            ball.OnHitEnvironment();
            this.TellTheUmpire(new BallHitsTheNet());
        }

        protected virtual void ConfigureCamera()
        {
            Instances.Common.CameraFollowGrp.SwitchStyleTo(CameraStyle.Default);
            Instances.Common.CameraFollowGrp.Ball = this.ball;
            MatchContext.CameraFreeToFollow = true;

            // Each call adds a new retreat component to the shared camera and keeps it so later
            // hits and serves can drive it.
            this.cameraBallRetreat = Instances.Common.Camera.AddComponent<CameraBallRetreatBehaviour>().Configure(this.ball, 1);
            this.cameraBallRetreat.Enabled = true;
        }

        protected virtual IHumanShot GetHumanReturnShot()
        {
            return new HumanReturnShot(new HumanTargetPositionCalculator());
        }

        protected override void OnBegin()
        {
            // Colliders and camera are set up before umpire.Play, so the first serve already has
            // its handlers and cameraBallRetreat in place.
            this.ConfigureColliders();
            this.ConfigureCamera();

            this.umpire.Play();
        }

        protected virtual void OnCpuFault()
        {
        }

        protected override void OnDispose()
        {
            this.ball.DisposeIfNotNull();
            this.contactMarker.DisposeIfNotNull();
            this.playerControllers.DisposeIfNotNull();
            this.timers.DisposeIfNotNull();
        }

        protected virtual void OnFault()
        {
        }

        protected virtual void OnGoodService()
        {
            this.cameraBallRetreat.Go();
        }

        /// <summary>
        /// Timers are paused first so that pending waits, such as the next serve or the post-point
        /// delay, cannot fire mid-pause. The umpire is told last.
        /// </summary>
        protected override void OnPause()
        {
            this.timers.PauseAll();
            this.ball.Pause();
            this.playerControllers.Pause();
            this.TellTheUmpire(new MatchPaused());
        }

        protected virtual void OnPointComplete()
        {
        }

        protected override void OnResume()
        {
            this.ball.Resume();
            this.timers.ResumeAll();
            this.playerControllers.Resume();
            this.TellTheUmpire(new MatchResumed());
        }

        protected override void OnResumeVisual()
        {
            this.playerControllers.ResumeVisual();
        }

        protected virtual void OnServeWhenReady()
        {
            this.cameraBallRetreat.StopAndReset();
        }

        protected virtual void OnWinner()
        {
        }

        /// <summary>
        /// The cast throws if player1 is not a HumanPlayer. GetHumanReturnShot is passed as a
        /// delegate, so a subclass override is used even though this runs from the base
        /// constructor.
        /// </summary>
        private HumanPlayerController CreateHumanPlayerController(Player player)
        {
            return new HumanPlayerController((HumanPlayer)player, 
                                            new HumanMatchBehaviourProxy(),
                                            new Widgets.NullBoostProvider(), 
                                            this.humanBatIndex, 
                                            Settings.Profile.Skin,
                                            HumanShotAndSpinnerProvider.CreateForTimedEvent(this.GetHumanReturnShot));
        }

        private void CreateTheUmpire(Player player1, Player player2)
        {
            this.umpire = new MostReturnsUmpire();
            this.umpire.BadService += this.Umpire_BadService;
            this.umpire.Foul += this.Umpire_Foul;
            this.umpire.GoodReturn += this.Umpire_GoodReturn;
            this.umpire.GoodService += this.Umpire_GoodService;
            this.umpire.LetService += this.Umpire_LetService;
            this.umpire.PointComplete += this.Umpire_PointComplete;
            this.umpire.ReplayPoint += this.Umpire_ReplayPoint;
            this.umpire.ServeWhenReady += this.Umpire_ServeWhenReady;
            this.umpire.Winner += this.Umpire_Winner;
            this.umpire.MeetThePlayers(player1, player2);
        }

        private void TellTheUmpire(IUmpireEvent eventToFire)
        {
            this.umpire.Observe(eventToFire);
        }
 
        private void Umpire_BadService(IPlayer player)
        {
            this.playerControllers.PassEvent(new UmpireSaysBadService());
        }

        private void Umpire_Foul(IPlayer player)
        {
            // A foul by the human goes to OnFault, and any other player's foul goes to OnCpuFault.
            if (player == this.player1)
            {
                this.OnFault();
                return;
            }
            
            this.OnCpuFault();
        }

        private void Umpire_GoodReturn(IPlayer player)
        {
            // Only the human's good returns invoke the onReturn callback, but the controllers hear
            // about every good return.
            if (player == this.player1)
            {
                this.onReturn();
            }

            this.playerControllers.PassEvent(new UmpireSaysGoodReturn());
        }

        private void Umpire_GoodService(IPlayer player)
        {
            // The broker is updated before the controllers and the subclass hook, so later hits
            // are mapped with the service already counted as good.
            this.eventBroker.GoodService();

            this.playerControllers.PassEvent(new UmpireSaysGoodService());

            this.OnGoodService();
        }

        private void Umpire_LetService(IPlayer player)
        {
            this.playerControllers.PassEvent(new UmpireSaysLetService());
            // A let restarts play at once, with no delay and no point bookkeeping.
            this.umpire.Play();
        }

        private void Umpire_PointComplete()
        {
            // The subclass hook runs before the broker, marker and ball data are reset, so it
            // still sees the finished point's state.
            this.OnPointComplete();
            
            this.eventBroker.PointComplete();
            this.contactMarker.PointComplete();
            this.playerControllers.PassEvent(new UmpireSaysPointComplete());
            this.ball.ResetData();

            // The ball stays visible for half a second after the point before it is disabled and
            // the next point starts. Because this goes through the timer group, pausing during
            // that half second holds it back.
            this.timers.Wait(0.5f, () =>
            {
                this.ball.Disable();
                this.umpire.Play();
            });
        }

        private void Umpire_ReplayPoint()
        {
            // Unlike a completed point, a replay skips OnPointComplete and the contact marker, and
            // the ball is disabled at once with no delay.
            this.eventBroker.ReplayPoint();

            this.ball.ResetData();
            this.ball.Disable();
            this.playerControllers.PassEvent(new UmpireSaysPointComplete());
            this.umpire.Play();
        }

        private void Umpire_ServeWhenReady(IPlayer player)
        {
            // After WaitBeforeServe seconds, the marker enters serving mode. The umpire's current
            // server is then passed to the controllers with both serve events, and the camera
            // retreat is reset through OnServeWhenReady.
            this.timers.Wait(this.WaitBeforeServe, () =>
            {
                this.contactMarker.Serving();
                this.playerControllers.PassEvent(new UmpireSaysServeWhenReady(), this.umpire.Server, new OpponentIsServing());
                this.OnServeWhenReady();
            });            
        }

        private void Umpire_Winner(IPlayer player)
        {
            // A winner by the human calls OnWinner, while a winner by anyone else is handled as
            // the human's fault.
            if (player == this.player1)
            {
                this.OnWinner();    
                return;
            }

            this.OnFault();
        }
    }
}
