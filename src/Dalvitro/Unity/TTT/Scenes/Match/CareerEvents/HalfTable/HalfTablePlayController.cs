/*
 * Runs a half-table timed event in which one human player plays a single ball against targets on
 * the far side, with HalfTableRules judging each point. Collision detectors on the table sides and
 * bounds send events to the rules. The rules' Foul, Hung, InPlay and ServeWhenReady callbacks
 * drive the player controller and TidyUpAfterPoint, which resets the ball and then the rules on
 * timers. Target hits and misses are passed to callbacks given to the constructor, and the
 * multiplier the caller sets drives the target display and the pitch of the hit sound.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    using System.Collections;
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.Audio;
    using Dalvitro.Unity.TTT.Data;
    using Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors;
    using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Events;
    using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Rules;
    using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
    using static Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;
    using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;
    using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

    public class HalfTablePlayController : TimedEventPlayController
    {
        private readonly Ball ball;
        private readonly HalfTableEventConfig config;
        /// <summary>
        /// Reports a miss through OnMiss when a bat hit, fault or far-side bounce arrives before a
        /// target is hit.
        /// </summary>
        private readonly MissTracker missTracker;
        private readonly System.Action onFault;
        private readonly System.Action onMiss;
        private readonly ISoundEffect soundEffect;
        private readonly TargetController targetController;
        private readonly TimerGroup timers;

        /// <summary>
        /// Changed only through SetMultiplier. OnMiss reads it before and after onMiss to find out
        /// whether the miss reset it.
        /// </summary>
        private int multiplier;
        private HumanPlayerController playerController;
        private HalfTableRules rules;

        public HalfTablePlayController(
            HalfTableEventConfig config,
            System.Action onFault,
            System.Action onMiss,
            System.Action onSmallHit,
            System.Action onMediumHit,
            System.Action onLargeHit )
        {
            this.config = config;
            this.onFault = onFault;
            this.onMiss = onMiss;

            timers = new TimerGroup();
            ball = new Ball( config.BallColour ) { MaxBounciness = config.BallBounciness };
            // Created before the targets, because target-hit callbacks call missTracker.HitTarget.
            missTracker = new MissTracker( OnMiss );

            // Each size callback is wrapped so that a target hit also clears the pending miss and
            // plays the hit sound.
            targetController = new TargetController(
                config,
                () => { OnTargetHit( onSmallHit ); },
                () => { OnTargetHit( onMediumHit ); },
                () => { OnTargetHit( onLargeHit ); } );

            // Must follow the targetController creation: the player's shot provider is built from
            // targetController.TargetsProvider.
            CreatePlayer( config.HumanBatIndex );

            ConfigureRules();

            soundEffect = Sfx.Effects.TargetHit( false );
        }

        public void EventDescriptionDisplayed()
        {
            targetController.RunIntroAnimation();
        }

        public void SetMultiplier( int m )
        {
            multiplier = m;
            targetController.SetMultiplier( m );
            // Pitch rises by 1/30 per multiplier step. Example: m = 15 gives 1.5; m = 0 gives 1.
            soundEffect.Pitch = 1 + m / 30.0f;
        }

        protected override void OnBegin()
        {
            // The camera follows this event's ball in the half-table style.
            Instances.Common.CameraFollowGrp.Ball = ball;

            Instances.Common.CameraFollowGrp.SwitchStyleTo( CameraStyle.HalfTable );
            MatchContext.CameraFreeToFollow = true;

            // Colliders get their detectors here, and the rules are reset before the targets
            // start.
            ConfigureColliders();
            rules.Reset();
            targetController.Start();
        }

        protected override void OnDispose()
        {
            soundEffect.DisposeIfNotNull();
            timers.DisposeIfNotNull();
            ball.DisposeIfNotNull();
            playerController.DisposeIfNotNull();
            targetController.DisposeIfNotNull();
        }

        protected override void OnPause()
        {
            // The rules are told first, then the ball, timers, player and targets are paused.
            // OnResume mirrors this order.
            rules.HandleEvent( new EventPaused() );

            ball.Pause();
            timers.PauseAll();
            playerController.Pause();
            targetController.Pause();
        }

        protected override IEnumerator OnPreCountdown( System.Action onComplete )
        {
            // The target countdown runs asynchronously and is not awaited, so onComplete is called
            // at once.
            targetController.OnPreCountdown().Asynchronously();
            onComplete();

            yield break;
        }

        protected override void OnResume()
        {
            rules.HandleEvent( new EventResumed() );

            ball.Resume();
            timers.ResumeAll();
            playerController.Resume();
            targetController.Resume();
        }

        protected override void OnResumeVisual()
        {
            playerController.ResumeVisual();
        }

        /// <summary>
        /// Only the near and far sides have their own handlers. Ground and the four bounds walls
        /// all report out of bounds.
        /// </summary>
        private void ConfigureColliders()
        {
            Instances.Match.Colliders.NearSide.AddComponent<NearSideCollisionDetector>()
                .Configure( ( b, cw ) => OnBallHitNearSide(), true );

            Instances.Match.Colliders.FarSide.AddComponent<FarSideCollisionDetector>()
                .Configure( ( b, cw ) => OnBallHitFarSide(), true );

            // Ball hitting anywhere else than the near and far side colliders are all considered out.
            Instances.Match.Colliders.Ground.AddComponent<OutOfBoundsCollisionDetector>()
                .Configure(( b, cw ) => OnBallOutOfBounds(), false );
            Instances.Match.Colliders.BoundsN.AddComponent<OutOfBoundsCollisionDetector>()
                .Configure( ( b, cw ) => OnBallOutOfBounds(), false );
            Instances.Match.Colliders.BoundsS.AddComponent<OutOfBoundsCollisionDetector>()
                .Configure( ( b, cw ) => OnBallOutOfBounds(), false );
            Instances.Match.Colliders.BoundsE.AddComponent<OutOfBoundsCollisionDetector>()
                .Configure( ( b, cw ) => OnBallOutOfBounds(), false );
            Instances.Match.Colliders.BoundsW.AddComponent<OutOfBoundsCollisionDetector>()
                .Configure( ( b, cw ) => OnBallOutOfBounds(), false );
        }

        private void ConfigureRules()
        {
            rules = new HalfTableRules();

            // Handlers are attached before Load.
            rules.Foul += Rules_OnFoul;
            rules.Hung += Rules_OnHung;
            rules.InPlay += Rules_OnInPlay;
            rules.ServeWhenReady += Rules_OnServeWhenReady;

            rules.Load();
        }

        private void CreatePlayer( int batIndex )
        {
            // The single human player is placed at the near end.
            var p = new HumanPlayer( "Player1", 0 )
            {
                MatchData = new PlayerMatchData( Ends.Near, 1 )
            };

            var controller = new HalfTableHumanBehaviour();

            playerController =
                new HumanPlayerController(
                        p,
                        controller,
                        new NullBoostProvider(),
                        batIndex,
                        skinId: Settings.Profile.Skin,
                        shotAndSpinnerProvider: HumanShotAndSpinnerProvider.CreateForHalfTable( targetController.TargetsProvider ),
                        allowTossedServes: true );

            playerController.SetBall( ball );
            playerController.BallHit += b => OnBatHitBall();

            // The behaviour's states are loaded and then reset to their start, after it has been
            // handed to the player controller.
            controller.Load();
            controller.Reset();
        }

        private void OnBallHitFarSide()
        {
            // If we're in range then we're sitting on top of the target.
            targetController.TestForBallContact( ball.Position );

            // Check that this is a valid shot - no bots involved.
            rules.HandleEvent( new BallHitsTheFarSide() );

            UnityEngine.Vector3 reboundTarget;
            // The ball's velocity is replaced by a calculated rebound toward reboundTarget instead
            // of its physical bounce. The spin target is cleared so that only the new target
            // applies.
            var reboundVelocity = HalfTableBounceVelocityCalculator.Calculate(
                out reboundTarget,
                config.ReboundTimeRange,
                ball.StrikePosition,
                ball.Position,
                ball.Rigidbody.Velocity,
                ball.LaunchVelocity );

            ball.Rigidbody.Velocity = reboundVelocity;
            ball.SpinTargetPosition = null;
            ball.TargetPosition = reboundTarget;

            missTracker.HitFarSide();
        }

        private void OnBallHitNearSide()
        {
            // Restores the configured bounciness, replacing the 0.8 set when the serve is called.
            ball.Bounciness = config.BallBounciness;

            // Check that this is a valid shot - no bots involved.
            rules.HandleEvent( new BallHitsTheNearSide() );
        }

        private void OnBallOutOfBounds()
        {
            rules.HandleEvent( new BallHitsTheEnvironment() );
        }

        private void OnBatHitBall()
        {
            ball.OnHitByBat();
            rules.HandleEvent( new PlayerHitsTheBall() );
            // If the previous shot never reached a target, this bat hit reports that miss before a
            // new wait begins.
            missTracker.BatHitBall();
        }

        private void OnMiss()
        {
            // onMiss is expected to reset the multiplier through SetMultiplier. The depleted sound
            // plays only when a positive multiplier drops to zero: m = 3 then 0 plays it, while m
            // = 0 does not.
            var m = multiplier;

            onMiss();

            if ( m > 0 && multiplier == 0 )
            {
                Sfx.Effects.Depleted().Play();
            }
        }

        private void OnTargetHit( System.Action action )
        {
            missTracker.HitTarget();
            action.InvokeIfNotNull();
            soundEffect.Play();
        }

        private void Rules_OnFoul()
        {
            // Target hits are ignored first, so the ball cannot score while the point is being
            // tidied up.
            targetController.IgnoreHits();
            
            TidyUpAfterPoint( 0.5f );

            onFault.InvokeIfNotNull();
            missTracker.Foul();

            Sfx.Effects.Penalty().Play();
        }

        private void Rules_OnHung()
        {
            M.Log( "Hung" );
            // A hung point is tidied with no ball delay: the ball resets at once and the rules
            // reset after 0.5.
            TidyUpAfterPoint( 0 );
        }

        private void Rules_OnInPlay()
        {
            playerController.Handle( new UmpireSaysItsInPlay() );
        }

        private void Rules_OnServeWhenReady()
        {
            ball.Bounciness = 0.8f;
            playerController.Handle( new UmpireSaysServeWhenReady() );
            // Target hits are accepted again only when the next serve is called.
            targetController.AllowHits();
        }

        /// <summary>
        /// The ball is reset after ballDelay and the rules after ballDelay + 0.5, so the rules
        /// never restart before the ball is cleared. Example: a foul uses 0.5, so the ball resets
        /// at 0.5 and the rules at 1.0.
        /// </summary>
        private void TidyUpAfterPoint( float ballDelay )
        {
            playerController.Handle( new UmpireSaysPointComplete() );

            timers.Wait( ballDelay, () =>
            {
                ball.ResetData();
                ball.Disable( 0 );
            } );

            timers.Wait( ballDelay + 0.5f, () => { rules.Reset(); } );
        }
    }
}
