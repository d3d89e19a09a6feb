/*
 * Runs the local player's half of a glass-table rally with a human bat controller, a white ball on
 * its own physics layer, and a HalfTableRules instance that judges each point. View events (glass
 * hit, near-side bounce, out of bounds) and bat hits become rule events. The rule callbacks then
 * serve the ball, put it in play, or tidy up after a point. Whenever a strike toward the glass is
 * predicted, the ball's position, velocity and target are sent over the network, and a HitData
 * with the predicted impact time is stored and passed to the onWillHitGlass callback. Start must
 * be called to give the ball to the camera and reset the rules.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    using Dalvitro.Unity.TTT.Audio;
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.Data;
    using static Dalvitro.Unity.TTT.Instances.Common;
    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
    using Dalvitro.Unity.TTT.Multiplayer.Match;
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
    using Dalvitro.Unity.TTT.Scenes.Match;
    using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
    using System;
    using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
    using Dalvitro.Unity.TTT.Scenes.Match.Widgets.BatModifiers;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;
    using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human;
    using Lanrimex.Core;
    using UnityEngine;
    using Lanrimex.Unity.Core;
    using Dalvitro.Unity.Science;
    using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;
    using Dalvitro.Unity.Widgets;
    using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours;
    using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Rules;
    using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Events;

    public class GlassTableP1Controller : YObject
    {
        private readonly Ball ball;
        private readonly IBatModifier frozenBatModifier;
        private readonly INetwork network;
        private readonly Action<Vector3> onBallHitGlass;
        private readonly Action onFault;
        private readonly Action<HitData> onWillHitGlass;
        private readonly ProxyBatPositionExtrapolator positionExtrapolator;
        private readonly ISoundEffect soundEffect;
        private readonly TargetsProvider targetsProvider;
        private readonly TimerGroup timers;
        private readonly IGlassTableView view;
        /// <summary>
        /// Set in CreatePlayer, so the constructor must call CreatePlayer before anything that
        /// reads the bat.
        /// </summary>
        private HumanPlayerController playerController;
        private HalfTableRules rules;
        /// <summary>
        /// True from a serve call until the next near-side bounce, so only the serve's bounce
        /// predicts a glass impact from the ball's flight.
        /// </summary>
        private bool serving;

        public GlassTableP1Controller(
            IDisposer disposer,
            INetwork network,
            IGlassTableView view,
            byte batId,
            ushort skinId,
            TargetsProvider targetsProvider,
            Action<HitData> onWillHitGlass,
            Action<Vector3> onBallHitGlass,
            Action onFault)
            : base(disposer)
        {
            this.network = network;
            this.view = view;
            this.onWillHitGlass = onWillHitGlass;
            this.targetsProvider = targetsProvider;
            this.onBallHitGlass = onBallHitGlass;
            this.onFault = onFault;

            // These three handlers are detached again in OnDispose.
            view.OnP1BallHitGlass += OnBallHitGlass;
            view.OnP1BallHitNearSide += OnBallHitNearSide;
            view.OnP1BallOutOfBounds += OnBallOutOfBounds;

            timers = new TimerGroup().DisposeWith(this);

            ball = new Ball(Ball.Colour.White) { Layer = Layers.P1Ball, MaxBounciness = 0.7f }.DisposeWith(this);
            ball.DisableTrailVelocityColouring();

            // This call must come before the position extrapolator is created below, because that
            // line reads playerController.Bat.
            CreatePlayer(batId, skinId);

            this.ConfigureRules();

            frozenBatModifier = new FrozenBatModifier(this);
            soundEffect = Sfx.Effects.GTTargetHit(disposeOnComplete: false).DisposeWith(this);

            positionExtrapolator = new ProxyBatPositionExtrapolator(playerController.Bat).DisposeWith(this);

            // On each data-collection pass the bat's enabled flag, position and extrapolated delta
            // are sent to the other side.
            network.SubscribeToCollectData(OnCollectData, this);
        }

        /// <summary>
        /// Null when no strike toward the glass is pending, and cleared on a glass hit, out of
        /// bounds, foul or hung ball.
        /// </summary>
        public HitData HitData { get; private set; }

        /// <summary>
        /// Thaw undoes this by removing the modifier and resuming the controller.
        /// </summary>
        public void Freeze()
        {
            playerController.Bat.AddModifier(frozenBatModifier);
            playerController.Pause();
            // The bat stays visible while frozen. A zero delay shows it at once.
            playerController.Bat.Enable(delay: 0f);
        }

        public void Missed(byte multiplier)
        {
            // A multiplier of 0 or 1 plays no miss sound.
            if (multiplier > 1)
                Sfx.Effects.GTTargetMiss()
                    .Play(delay: 0f);
        }

        public void Start()
        {
            CameraFollowGrp.Ball = ball;
            CameraFollowGrp.SwitchStyleTo(CameraStyle.Default);
            MatchContext.CameraFreeToFollow = true;

            playerController.Resume();
            rules.Reset();
        }

        public void TargetHit(byte m)
        {
            // The pitch rises with the multiplier: m = 15 gives 1.5 and m = 30 gives 2.0.
            soundEffect.Pitch = 1f + (m / 30f);
            soundEffect.Play(0f);
        }

        public void Thaw()
        {
            playerController.Bat.RemoveModifier();
            playerController.Resume();
        }

        protected override void OnDispose()
        {
            // Every handler attached in ConfigureRules and in the constructor is detached here.
            this.rules.Foul -= this.Rules_OnFoul;
            this.rules.Hung -= this.Rules_OnHung;
            this.rules.InPlay -= this.Rules_OnInPlay;
            this.rules.ServeWhenReady -= this.Rules_OnServeWhenReady;

            this.view.OnP1BallHitGlass -= this.OnBallHitGlass;
            this.view.OnP1BallHitNearSide -= this.OnBallHitNearSide;
            this.view.OnP1BallOutOfBounds -= this.OnBallOutOfBounds;
        }

        private void ConfigureRules()
        {
            this.rules = new HalfTableRules();
            this.rules.Foul += this.Rules_OnFoul;
            this.rules.Hung += this.Rules_OnHung;
            this.rules.InPlay += this.Rules_OnInPlay;
            this.rules.ServeWhenReady += this.Rules_OnServeWhenReady;
            // The handlers are attached before Load, so any event raised while loading already has
            // a listener.
            this.rules.Load();
        }

        private void CreatePlayer(byte batIndex, ushort skinId)
        {
            // The local player is always number 1 at the near end.
            var player = new HumanPlayer(name: "Player1", flagCode: 0)
            {
                MatchData = new PlayerMatchData(end: Ends.Near, number: 1)
            };

            var ai = new HalfTableHumanBehaviour();
            var shotAndSpinnerProvider = HumanShotAndSpinnerProvider.CreateForHalfTable(this.targetsProvider);
            // A NullBoostProvider means no boosts for this player, and tossed serves are allowed.
            playerController = new HumanPlayerController(player, ai, new NullBoostProvider(), batIndex, skinId, shotAndSpinnerProvider, allowTossedServes: true)
                                   .DisposeWith(this);

            playerController.SetBall(ball);
            // The hit argument is ignored, and every bat hit runs the same sequence.
            playerController.BallHit += b => OnBatHitBall();

            ai.Load();
            ai.Reset();
        }

        private void OnBallHitGlass()
        {
            // The pending strike has landed, so its prediction is dropped before the rebound is
            // calculated.
            this.HitData = null;

            onBallHitGlass(this.ball.Position);
            rules.HandleEvent(new BallHitsTheFarSide());

            // Calculate fills this in as its out value, and it becomes the ball's new target.
            var intendedTarget = default(Vector3);

            var bounceForceVariance = new Range2(0.65f, 0.45f);

            // Calculate returns the rebound velocity and writes the point the ball should head for
            // into intendedTarget.
            Vector3 velocity = HalfTableBounceVelocityCalculator.Calculate(
                targetPos: out intendedTarget,
                timeRange: bounceForceVariance,
                strikePos: this.ball.StrikePosition,
                ballPos: this.ball.Position,
                bounceVelocity: this.ball.Rigidbody.Velocity,
                launchVelocity: this.ball.LaunchVelocity);

            // The velocity is replaced outright, the spin target is cleared and the new target is
            // set, so the ball's target matches its new flight.
            this.ball.Rigidbody.Velocity = velocity;
            this.ball.SpinTargetPosition = null;
            this.ball.TargetPosition = intendedTarget;
        }

        private void OnBallHitNearSide()
        {
            // The rules hear every near-side bounce, and only the first bounce after a serve goes
            // on to predict the glass impact.
            this.ball.OnHitTable();

            // Bounciness is set back to 0.7 here after the serve raised it to 0.8.
            ball.Bounciness = 0.7f; // extra bounce when hitting near side

            rules.HandleEvent(new BallHitsTheNearSide());

            if (serving == false)
                return;

            serving = false;

            // calc expected bounce when serving
            Vector3 v = ball.Rigidbody.Velocity;
            Vector3 p = ball.Position;

            var xyGradientOfVelocity = v.x / v.z; // ignoring Y? to make things simpler
            var zOfImpact = p.z.Abs();
            // This projects the ball to the glass plane at z = 0. With v.x = 2, v.z = 4 and p.z =
            // -6: the gradient is 0.5, zOfImpact is 6, the offset is 3, the distance is about
            // 6.71, and xOfImpact is p.x + 3.
            var xOffsetFromSelfAtImpact = xyGradientOfVelocity * zOfImpact;
            var distanceToImpact = NumericExtensions.Sqrt(NumericExtensions.Sqr(xOffsetFromSelfAtImpact) + NumericExtensions.Sqr(zOfImpact));
            var xOfImpact = p.x + xOffsetFromSelfAtImpact;
            var yOfImpact = MotionCalculator.CalculateHeightAtX(v, ball.Y, distanceToImpact);

            // The target lies on the glass plane, and OnWillHitGlass then sends it and times the
            // impact.
            ball.TargetPosition = new Vector3(xOfImpact, yOfImpact, 0f);
            OnWillHitGlass();
        }

        private void OnBallOutOfBounds()
        {
            this.HitData = null; // must be set before the rules handler triggers

            rules.HandleEvent(new BallHitsTheEnvironment());
        }

        private void OnBatHitBall()
        {
            // The prediction is sent before the ball records the bat hit and before the rules hear
            // of it.
            OnWillHitGlass();
            ball.OnHitByBat();
            rules.HandleEvent(new PlayerHitsTheBall());
        }

        private void OnCollectData(INetwork network)
        {
            var bat = playerController.Bat;
            var msg = new BatMovedMessage(bat.Enabled, bat.Position, positionExtrapolator.GetDelta());
            network.Send(msg);
        }

        private void OnWillHitGlass()
        {
            // With no target set, the impact is predicted toward the origin.
            Vector3 intendedTarget = ball.TargetPosition ?? Vector3.zero;

            network.Send(new GlassTableBallHitCommand(
                UtcClock.Now,
                ball.Position,
                ball.Rigidbody.Velocity,
                intendedTarget));

            // Dispatch is forced, so the command goes out at once.
            network.ForceDispatch();

            // timeToHit is treated as milliseconds and added to the current UTC time to give the
            // predicted impact moment.
            var timeToHit = MotionCalculator.CalculateTimeToImpact(ball.Position, intendedTarget, ball.Rigidbody.Velocity);
            var hitTime = UtcClock.Now.AddMilliseconds(timeToHit);
            this.HitData = new HitData(intendedTarget, hitTime);

            onWillHitGlass.Invoke(this.HitData);
        }

        private void Rules_OnFoul()
        {
            this.HitData = null;

            // The ball is cleared after 0.5 s and the rules are reset 0.5 s later, at 1.0 s in
            // all.
            TidyUpAfterPoint(ballDelay: 0.5f);
            // onFault may be null, in which case nothing is raised.
            onFault.InvokeIfNotNull();

            Sfx.Effects.Penalty().Play(delay: 0f);
        }

        private void Rules_OnHung()
        {
            this.HitData = null;

            M.Log("Hung");
            // A zero ball delay clears the ball on the next timer pass, and the rules reset 0.5 s
            // later.
            TidyUpAfterPoint(ballDelay: 0f);
        }

        private void Rules_OnInPlay()
        {
            playerController.Handle(new UmpireSaysItsInPlay());
        }

        private void Rules_OnServeWhenReady()
        {
            serving = true;

            // Serves bounce harder, at 0.8, until the near-side bounce sets 0.7.
            this.ball.Bounciness = 0.8f;

            playerController.Handle(new UmpireSaysServeWhenReady());
        }

        /// <summary>
        /// The rules always reset 0.5 s after the ball is cleared. For example, a ballDelay of 0.5
        /// clears the ball at 0.5 s and resets the rules at 1.0 s.
        /// </summary>
        private void TidyUpAfterPoint(float ballDelay)
        {
            playerController.Handle(new UmpireSaysPointComplete());

            this.timers.Wait(
                ballDelay,
                () =>
                    {
                        ball.ResetData();
                        ball.Disable(delay: 0f);
                    });

            this.timers.Wait(
                ballDelay + 0.5f,
                () =>
                    {
                        this.rules.Reset();
                    });
        }
    }
}
