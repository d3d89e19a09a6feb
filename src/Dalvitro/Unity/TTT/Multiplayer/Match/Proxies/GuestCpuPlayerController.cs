/*
 * Drives a CPU bat on the guest's side of a match. The constructor places the bat at a default
 * position scaled by the end multiplier and gives it a script dispatcher holding a return hitter,
 * a positioner, a rotator and a service hitter, all starting disabled. The match calls the
 * interface's phase methods, and each one enables a mix of these scripts and sets the positioner's
 * movement strategy. When either hitter reports a hit, OnBallHit runs the follow-through, plays
 * the hit sound, raises BallHit and sends a BallHitMessage. On every network data collection, the
 * bat's enabled flag, position and extrapolated delta are sent.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.BatPositionStrategies;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Match.Proxies
{
    public class GuestCpuPlayerController : IGuestPlayerController
    {
        private readonly CpuBallTosser ballTosser;

        private readonly ICpuBat bat;

        private readonly CpuBatPositioner batPositioner;

        private readonly CpuBatRotator batRotator;
        private readonly Vector3 batsDefaultPosition;

        private readonly ICpuPlayer player;

        private readonly CpuReturnHitter returnHitter;

        private readonly ICpuBatScriptDispatcher scriptDispatcher;

        private readonly CpuServiceHitter serviceHitter;

        private readonly ActionsToken disposeToken;

        /// <summary>
        /// Comes from the match data. It scales the default bat position and is passed to every
        /// script and position helper, so the same code places the bat for its end. For example, a
        /// value of -1 puts the default position at (0, 3.5, -5.5).
        /// </summary>
        private readonly int endMultiplier;
        private readonly ProxyBatPositionExtrapolator positionExtrapolator;

        private readonly INetwork network;
        private readonly TimerGroup timer;
        private IBall ball;
        /// <summary>
        /// Set to the return or service hitter before that hitter is enabled.
        /// FollowThroughOnTheShot reads its LastShot, so it must point at the hitter that just
        /// fired.
        /// </summary>
        private ICpuBallHitter currentHitter;

        /// <summary>
        /// Starts as a no-op delegate so that OnBallHit can invoke it with no null check. The
        /// BallHit event adds handlers to it and removes them from it.
        /// </summary>
        private Action<IBall> ballHit = a => { };

        /// <summary>
        /// Starts as a no-op so that the hitters' forwarding lambdas can always invoke it.
        /// </summary>
        private Action preBallHit = () => { };

        public GuestCpuPlayerController(ICpuPlayer player, ColliderData colliderData, INetwork network)
        {
            this.player = player;
            this.network = network;
            disposeToken = new ActionsToken();
            timer = new TimerGroup();
            endMultiplier = player.MatchData.EndMultiplier;
            batsDefaultPosition = new Vector3(0f, 3.5f, 5.5f * endMultiplier);
            var ca = player.Character.Attributes;
            bat = new CpuBat(player.BatIndex, batsDefaultPosition, ca.RearRange, player.LongName, endMultiplier);
            bat.Enable(0f);
            positionExtrapolator = new ProxyBatPositionExtrapolator(bat);
            ballTosser = new CpuBallTosser();
            scriptDispatcher = bat.AddComponent<CpuBatScriptDispatcher>();
            scriptDispatcher.Configure(bat);
            scriptDispatcher.Scripts.Add(returnHitter = new CpuReturnHitter(endMultiplier, player.Character));
            scriptDispatcher.Scripts.Add(batPositioner = new CpuBatPositioner(ca, colliderData, endMultiplier));
            scriptDispatcher.Scripts.Add(batRotator = new CpuBatRotator());
            scriptDispatcher.Scripts.Add(serviceHitter = new CpuServiceHitter(endMultiplier, player.Character));
            // Every script starts off, and only the phase methods switch on the ones each phase
            // needs.
            scriptDispatcher.DisableAllScripts();
            returnHitter.BallHit += OnBallHit;
            // The lambda reads the field when it is invoked, so handlers added to PreBallHit after
            // construction still receive the hitters' notifications.
            returnHitter.PreBallHit += () => preBallHit();
            serviceHitter.BallHit += OnBallHit;
            serviceHitter.PreBallHit += () => preBallHit();
            network.SubscribeToCollectData(OnSessionCollectData, disposeToken);
            network.SubscribeTo<BallHitMessage>(OnOpponentHitBall, disposeToken);
            // Each PlayerIsAboutToServe is answered by broadcasting P1Serving.
            Eventing.SubscribeToEvent<MatchBroadcastEvents.PlayerIsAboutToServe>(OnPlayerIsAboutToServe, disposeToken);
        }

        #region Interface: IGuestPlayerController

        public event Action<IBall> BallHit
        {
            add => ballHit += value;
            remove => ballHit -= value;
        }

        public event Action PreBallHit
        {
            add => preBallHit += value;
            remove => preBallHit -= value;
        }

        public IBat Bat => bat;

        public IPlayer Player => player;

        public void BallHitByPlayer2()
        {
        }

        public void Dispose()
        {
            // Disposing the token ends the data-collection, BallHitMessage and
            // PlayerIsAboutToServe subscriptions made in the constructor.
            disposeToken.Dispose();
            positionExtrapolator.DisposeIfNotNull();
        }

        public void Handle(IPlayerEvent @event)
        {
        }

        public void HideBat()
        {
            bat.Disable(0f);
        }

        public void LetServe()
        {
        }

        public void Pause()
        {
            bat.PauseAnimation(false);
            timer.PauseAll();
            scriptDispatcher.Pause();
            player.Character.Pause();
        }

        public void PointComplete()
        {
            WalkToYourWaitingPosition();
            IgnoreAnyBallMovements();
        }

        public void PrepareToReceive()
        {
            WalkToYourWaitingPosition();
            IgnoreAnyBallMovements();
        }

        public void PrepareToServe()
        {
            SelectAServiceShot();
            // ServeTheBall is passed as the tween's completion callback, so the toss and the hit
            // only start once the bat reaches its serving position.
            RunToYourServingPosition(ServeTheBall);
        }

        public void Rallying_TheBallIsInPlay()
        {
            // Enables only the rotator. The positioner keeps whatever enabled state the earlier
            // waiting phase gave it, while the next step swaps its strategy.
            FollowTheBall_Ensure();
            HitTheBallWhenYouAreCloseEnough();
        }

        public void Rallying_YouAreWaitingForTheBallToCrossTheNet()
        {
            FollowTheBall();
            PositionYourselfToHit();
        }

        public void Receiving_ItsALetService()
        {
            AvoidTheBall();
        }

        public void Receiving_TheBallIsInPlay()
        {
            FollowTheBall_Ensure();
            HitTheBallWhenYouAreCloseEnough();
        }

        public void Receiving_YouAreWaitingForTheBallToCrossTheNet()
        {
            FollowTheBall();
            DontLeanOverTheTable();
        }

        public void Reset()
        {
            // Returns the bat to the constructor's end-scaled default position with zero rotation.
            bat.Position = batsDefaultPosition;
            bat.Rotation = Vector3.zero.ToQuaternion();
        }

        public void Resume()
        {
            bat.ResumeAnimation(false);
            timer.ResumeAll();
            scriptDispatcher.Resume();
            player.Character.Resume();
        }

        public void ResumeVisual()
        {
            ShowBat();
        }

        public void Serving_ItsALetService()
        {
            IgnoreAnyBallMovements();
        }

        public void SetBall(IBall ball)
        {
            this.ball = ball;
            returnHitter.SetBall(ball);
            serviceHitter.SetBall(ball);
            ballTosser.SetBall(ball);
            batPositioner.SetBall(ball);
            bat.SetBall(ball);
        }

        public void ShowBat()
        {
            bat.Enable(0f);
        }

        public void Waiting_YouAreWaitingForTheMatchToStart()
        {
            WalkToYourWaitingPosition();
        }

        #endregion

        private void AvoidTheBall()
        {
            batRotator.Enable(0f);
            batPositioner.MovementStrategy = new AvoidTheBall();
            batPositioner.Enable(0f);
        }

        private void DontLeanOverTheTable()
        {
            batPositioner.MovementStrategy = new DontLeanOverTheTable();
        }

        private void FollowTheBall()
        {
            batRotator.Enable(0f);
            // The positioner's Enable argument comes from the character's Latency passed through
            // UnitScaleToRange with bounds 0.2 and 0, unlike the 0f used elsewhere.
            var d = player.Character.Attributes.Latency.UnitScaleToRange(0.2f, 0f);
            batPositioner.Enable(d);
        }

        private void FollowTheBall_Ensure()
        {
            batRotator.Enable(0f);
        }

        private void FollowThroughOnTheShot()
        {
            batPositioner.Disable();
            batRotator.Disable();
            // The positioner and rotator are switched off so that they do not move the bat during
            // the follow-through. When the follow-through ends,
            // RunToWhereYouThinkTheBallWillBeReturnedTo is handed over as its continuation.
            currentHitter.LastShot.GetFollowThrough().ApplyTo(bat, endMultiplier, RunToWhereYouThinkTheBallWillBeReturnedTo);
        }

        private void HitTheBallWhenYouAreCloseEnough()
        {
            currentHitter = returnHitter;
            batPositioner.MovementStrategy = player.GetCloseEnoughToHitTheBallStrategyProvider();
            returnHitter.Enable(0f);
        }

        private void IgnoreAnyBallMovements()
        {
            batPositioner.Disable();
        }

        private void OnBallHit(IBall ball, Vector3 targetVector)
        {
            FollowThroughOnTheShot();
            // The sound uses the ball's position and velocity as they are at the moment of the
            // hit. Local subscribers are told before the target vector goes to the remote side.
            ball.Sfx.HitByBat(ball.Position, ball.Rigidbody.Velocity);
            ballHit(ball);
            var msg = new BallHitMessage(targetVector);
            network.Send(msg);
        }

        private void OnOpponentHitBall(BallHitMessage msg)
        {
            // Uses the ball stored by SetBall, so SetBall must run before any opponent hit message
            // arrives.
            player.Character.Attributes.RecordOpponentHitBall(ball.Position);
        }

        private void OnPlayerIsAboutToServe(MatchBroadcastEvents.PlayerIsAboutToServe e)
        {
            Eventing.BroadcastEvent(new BroadcastEvents.P1Serving());
        }

        private void OnSessionCollectData(INetwork network)
        {
            // Sent on each data collection, even while the bat is disabled, so the remote side
            // also learns the visibility state.
            var msg = new BatMovedMessage(
                bat.Enabled,
                bat.Position,
                positionExtrapolator.GetDelta()
            );
            network.Send(msg);
        }

        private void PositionYourselfToHit()
        {
            currentHitter = returnHitter;
            batPositioner.MovementStrategy = new PositionYourselfReadyToHit();
            returnHitter.Enable(0f);
        }

        private void RunToWhereYouThinkTheBallWillBeReturnedTo()
        {
            var c = player.Character;
            // Predicts the opponent's return point from the Complacency attribute, and
            // Continuation sets the positioner's Enable argument in the same way that Latency does
            // in FollowTheBall.
            var v = c.WhereWillTheOpponentReturnTo(c.Attributes.Complacency, endMultiplier);
            var d = c.Attributes.Continuation.UnitScaleToRange(0.2f, 0f);
            batPositioner.MovementStrategy = new GoTo(v);
            // Disables the positioner and enables it again, so the new GoTo strategy starts with
            // the Continuation-derived argument even if the positioner was already running.
            batPositioner.Disable();
            batPositioner.Enable(d);
            batRotator.Enable(0f);
        }

        private void RunToYourServingPosition(Action oc)
        {
            batRotator.Enable(0f);
            // NextShot must already be chosen, which is why PrepareToServe calls
            // SelectAServiceShot first.
            var s = serviceHitter.NextShot.GetStartingPosition(endMultiplier);
            // The tween time is the distance to the start position divided by 6 and then passed
            // through Collar with 0.3 and 1. For example, a distance of 3 gives 0.5 before Collar.
            var d = ((bat.Position - s).magnitude / 6f).Collar(0.3f, 1f);
            bat.Enable(0f);
            bat.MoveTo(null, iTween.EaseType.easeInOutQuad, null, null, null, d, s.x, s.y, s.z, null, iTween.LoopType.none, oc, null);
        }

        private void SelectAServiceShot()
        {
            serviceHitter.SelectNextShot();
        }

        private void ServeTheBall()
        {
            // Stops the tween that has just finished, along with any others, so that only the
            // serve strategy moves the bat from here on.
            bat.StopAllTweens(true);
            // Turning off the return hitter leaves the service hitter as the only script able to
            // strike the tossed ball.
            returnHitter.Disable();
            currentHitter = serviceHitter;
            var shot = serviceHitter.NextShot;
            ballTosser.Toss(shot.GetBallPosition(endMultiplier));
            batPositioner.MovementStrategy = new ServeTheBall();
            batPositioner.Enable(0f);
            batRotator.Enable(0f);
            serviceHitter.Enable(0f);
        }

        private void WalkToYourWaitingPosition()
        {
            // Uses a fixed 0.3 linear move to the character's end-scaled waiting position.
            bat.MoveTo(
                easeType: iTween.EaseType.linear,
                time: 0.3f,
                position: player.Character.GetWaitingPosition(endMultiplier)
            );
            bat.RotateTo(null, iTween.EaseType.linear, null, iTween.LoopType.none, 0.3f, null, null, null, 0f, null);
        }
    }
}
