/*
 * Runs the guest side of a networked versus match. It builds the ball, a local human controller
 * for player 1 and a network proxy controller for player 2, sends table, net and environment
 * contacts to the ball, and reacts to match broadcast events. Ball flight on this side goes
 * through GuestBallFlightSimulator, which is told whenever a hit, serve or point ending happens.
 * The camera retreat updater exists only once ReadyToStartTheMatch has been handled. Dispose ends
 * the event subscriptions before it tears the other parts down.
 */
using Dalvitro.Unity;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Data;
using static Dalvitro.Unity.TTT.Instances.Common;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Match.GuestBallFlight;
using Dalvitro.Unity.TTT.Multiplayer.Match.Proxies;
using Dalvitro.Unity.TTT.Scenes.Match;
using Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using System;
using UnityEngine;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    public class GuestMatch : IDisposable
    {
        private readonly Ball ball;
        private readonly InGameBallDrawOrderAdapter ballDrawOrderAdapter;
        private readonly GuestBallFlightSimulator ballFlightSimulator;
        private readonly GuestBallTableContactMarker contactMarker;
        private readonly ActionsToken eventToken = new ActionsToken();
        private readonly INetwork network;
        private readonly GuestPlayerController p1Controller;
        private readonly GuestProxyPlayerController p2Controller;
        private readonly PlayerControllers playerControllers;
        /// <summary>
        /// Not readonly because ConfigureCameraBallFollowing creates it, so it stays null until
        /// ReadyToStartTheMatch is handled.
        /// </summary>
        private GuestCameraBallRetreatUpdater cameraBallRetreatUpdater;

        public GuestMatch(MatchModel model, INetwork network, RemoteClock remoteClock)
        {
            Track.Screen("Versus Match");
            this.network = network;
            ball = new Ball(model.Arena.BallColour);
            ball.DisableTrailVelocityColouring();
            // Starts disabled, the same state TidyUpAfterPoint returns the ball to after each
            // point.
            ball.Disable();

            ballFlightSimulator = new GuestBallFlightSimulator(network, ball, remoteClock);
            // The lambda reads the p2Controller field only when the simulator raises the event, so
            // it works even though that field is assigned further down.
            ballFlightSimulator.BallHitByPlayer2 += () => p2Controller.HitBall(ball);

            p1Controller = CreateP1Controller(
                network,
                ballFlightSimulator,
                model.Player1,
                model.Arena.OutOfBoundsColliderData);
            p2Controller = CreateP2Controller(
                network,
                model.Player2);
            // Used for the Pause, Resume and ResumeVisual calls that act on both players together.
            playerControllers = new PlayerControllers(p1Controller, p2Controller);

            // Only player 1 is given the ball here; player 2 is handed it through HitBall when the
            // simulator reports a player 2 hit.
            p1Controller.SetBall(ball);
            p1Controller.BallHit += OnBallHitByPlayer1;
            p2Controller.BallHit += OnBallHitByPlayer2;

            ballDrawOrderAdapter = new InGameBallDrawOrderAdapter(ball, p1Controller.Bat, p2Controller.Bat);
            contactMarker = new GuestBallTableContactMarker(Ball.Colour.Blue, network);

            // The five callbacks cover far-side, near-side, net, environment and net-crossing
            // contacts; most of them only forward to the ball's own reaction.
            Environment.ConfigureCollidersMultiplayerVersus(OnBallHitFarSide, OnBallHitNearSide, OnBallHitNet, OnBallHitEnvironment, OnBallCrossedTheNet);

            Environment.Arena.RegisterBall(ball);
            Environment.Arena.RegisterBats(p1Controller.Bat, p2Controller.Bat);

            // Every subscription shares eventToken, so disposing that one token ends them all
            // together.
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.GameComplete>(OnGameComplete, eventToken);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.MatchComplete>(OnMatchComplete, eventToken);
            Context.Eventing.SubscribeToEvent<EventPaused>(OnPause, eventToken);
            Context.Eventing.SubscribeToEvent<EventResumed>(OnResume, eventToken);
            Context.Eventing.SubscribeToEvent<LetServe>(OnLetServe, eventToken);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.PointComplete>(OnPointComplete, eventToken);
            Context.Eventing.SubscribeToEvent<PrepareToReceive>(OnPrepareToReceive, eventToken);
            Context.Eventing.SubscribeToEvent<PrepareToResumeEvent>(OnPrepareToResume, eventToken);
            Context.Eventing.SubscribeToEvent<ReadyForNewGame>(OnReadyForNewGame, eventToken);
            Context.Eventing.SubscribeToEvent<ReadyToStartTheMatch>(OnReadyToStartTheMatch, eventToken);
            Context.Eventing.SubscribeToEvent<ReplayPoint>(OnReplayPoint, eventToken);
            Context.Eventing.SubscribeToEvent<ServeWhenReady>(OnServeWhenReady, eventToken);

            Track.CurrentEventName = EventName.Vs;
        }

        public void Dispose()
        {
            // Disposed first, so the broadcast handlers are unhooked before the objects they use
            // are disposed below.
            eventToken.Dispose();

            ballDrawOrderAdapter.DisposeIfNotNull();
            ballFlightSimulator.DisposeIfNotNull();
            cameraBallRetreatUpdater.DisposeIfNotNull();
            contactMarker.DisposeIfNotNull();
            p1Controller.DisposeIfNotNull();
            p2Controller.DisposeIfNotNull();

            // Unregistering is skipped when there is no arena at disposal time.
            if (Environment.Arena != null)
            {
                Environment.Arena.UnregisterBall(ball);
                Environment.Arena.UnregisterBats(p1Controller.Bat, p2Controller.Bat);
            }
        }

        /// <summary>
        /// Player 1 is the local human; its controller receives the network and the flight
        /// simulator along with the player.
        /// </summary>
        private static GuestPlayerController CreateP1Controller(
            INetwork network,
            GuestBallFlightSimulator ballFlightSimulator,
            [UsedImplicitly] IMatchPlayer matchPlayer,
            [UsedImplicitly] ColliderData outOfBoundsColliderData)
            => GuestPlayerController.CreateForHuman(matchPlayer, network, ballFlightSimulator);

        /// <summary>
        /// Player 2 is a proxy player built from the remote player's name and flag, with
        /// PlayerMatchData from Ends.Far and 2, and the remote bat and skin ids.
        /// </summary>
        private static GuestProxyPlayerController CreateP2Controller(
            INetwork network,
            IMatchPlayer matchPlayer)
            => new GuestProxyPlayerController(
                player: new ProxyPlayer(
                    matchPlayer.Name,
                    matchPlayer.FlagCode,
                    new PlayerMatchData(Ends.Far, 2)),
                network: network,
                batId: matchPlayer.BatId,
                skinId: matchPlayer.SkinId);

        /// <summary>
        /// Points the camera group at the ball in Track style and resumes the match context. It
        /// then adds a camera retreat on the ball, which the updater drives from the network and
        /// from ball hits. CameraFreeToFollow is left false here.
        /// </summary>
        private void ConfigureCameraBallFollowing(INetwork network)
        {
            CameraFollowGrp.Ball = ball;
            CameraFollowGrp.SwitchStyleTo(CameraStyle.Track);
            MatchContext.CameraFreeToFollow = false;
            MatchContext.Resume();

            var cameraBallRetreat = Instances.Common.Camera.AddCameraRetreat(ball, 0.5f);
            cameraBallRetreat.Enabled = true;
            cameraBallRetreatUpdater = new GuestCameraBallRetreatUpdater(
                network,
                cameraBallRetreat);
        }

        private void OnBallCrossedTheNet(IBall ball)
        {
            ballDrawOrderAdapter.BallCrossedNet();
        }

        /// <summary>
        /// Local hit: broadcasts it, updates draw order against player 1's bat and the camera
        /// retreat, and tells the simulator. ForceDispatch is called last, after every local change
        /// for the hit has been made.
        /// </summary>
        private void OnBallHitByPlayer1(IBall ball)
        {
            Context.Eventing.BroadcastEvent(new P1HitBall());
            ball.OnHitByBat();
            ballDrawOrderAdapter.BallHitByBat(p1Controller.Bat);
            // Relies on ConfigureCameraBallFollowing having run, because this field is null before
            // ReadyToStartTheMatch.
            cameraBallRetreatUpdater.BallHit();
            ballFlightSimulator.BallHitByPlayer1();
            network.ForceDispatch();
        }

        /// <summary>
        /// Remote hit: the same ball and camera steps, using player 2's bat. Here player 1's
        /// controller is notified instead of the simulator, and no dispatch is forced.
        /// </summary>
        private void OnBallHitByPlayer2(IBall ball)
        {
            Context.Eventing.BroadcastEvent(new P2HitBall());
            ball.OnHitByBat();
            ballDrawOrderAdapter.BallHitByBat(p2Controller.Bat);
            cameraBallRetreatUpdater.BallHit();
            p1Controller.BallHitByPlayer2();
        }

        private void OnBallHitEnvironment(IBall ball, CollidableObjects something)
        {
            ball.OnHitEnvironment();
        }

        private void OnBallHitFarSide(IBall ball)
        {
            ball.OnHitTable();
        }

        private void OnBallHitNearSide(IBall ball, CollidableObjects collidedWith)
        {
            ball.OnHitTable();
        }

        private void OnBallHitNet(IBall ball)
        {
            ball.OnHitEnvironment();
        }

        /// <summary>
        /// Pauses both players and passes 0.8f to Disable, the same figure TidyUpAfterPoint waits
        /// for.
        /// </summary>
        private void OnGameComplete(MatchBroadcastEvents.GameComplete e)
        {
            playerControllers.Pause();
            ball.Disable(0.8f);
        }

        /// <summary>
        /// A let tells the simulator and player 1, then schedules the same delayed tidy-up as a
        /// finished point.
        /// </summary>
        private void OnLetServe(LetServe e)
        {
            ballFlightSimulator.LetServe();
            p1Controller.LetServe();
            TidyUpAfterPoint();
        }

        /// <summary>
        /// Same as OnGameComplete, but it also stops the camera from following freely.
        /// </summary>
        private void OnMatchComplete(MatchBroadcastEvents.MatchComplete e)
        {
            MatchContext.CameraFreeToFollow = false;
            playerControllers.Pause();
            ball.Disable(0.8f);
        }

        /// <summary>
        /// Pauses the ball, draw order, simulator and both players; OnResume resumes the ball, the
        /// draw order and the players.
        /// </summary>
        private void OnPause(EventPaused e)
        {
            ball.Pause();
            ballDrawOrderAdapter.Pause();
            ballFlightSimulator.Pause();
            playerControllers.Pause();
        }

        private void OnPointComplete(MatchBroadcastEvents.PointComplete e)
        {
            ballFlightSimulator.PointComplete();
            p1Controller.PointComplete();
            TidyUpAfterPoint();
        }

        /// <summary>
        /// Player 2 serves: the simulator is switched to that mode and player 1 is readied to
        /// receive.
        /// </summary>
        private void OnPrepareToReceive(PrepareToReceive e)
        {
            M.Log(">>>>>>>>>> OnPrepareToReceive");
            ballFlightSimulator.Player2Serving();
            p1Controller.PrepareToReceive();
        }

        private void OnPrepareToResume(PrepareToResumeEvent e)
        {
            playerControllers.ResumeVisual();
            ball.ResetData();
            ball.ResetForces();
            // Gravity is turned off so the ball holds the position set below.
            ball.Rigidbody.UseGravity = false;
            // X goes through Collar(-2f, 2f), Y takes the serve height, and Z keeps the magnitude
            // of ServePos.z but takes the sign of the ball's current Z. For example, with
            // ServePos.z at -1.5 and the ball at Z 0.3, Z becomes 1.5.
            ball.Position = new Vector3(
                ball.X.Collar(-2f, 2f),
                HumanBallServer.ServePos.y,
                HumanBallServer.ServePos.z.Abs() * ball.Z.Sign());
        }

        private void OnReadyForNewGame(ReadyForNewGame e) => playerControllers.Resume();

        private void OnReadyToStartTheMatch(ReadyToStartTheMatch e)
        {
            // Must come before the next line, because ConfigureCameraBallFollowing sets
            // CameraFreeToFollow to false and that would undo the true.
            ConfigureCameraBallFollowing(network);
            MatchContext.CameraFreeToFollow = true;
        }

        /// <summary>
        /// Unlike TidyUpAfterPoint, this runs at once and hides the ball instead of disabling it,
        /// placing it at the serve position with gravity off.
        /// </summary>
        private void OnReplayPoint(ReplayPoint e)
        {
            ballFlightSimulator.PointComplete();
            ballDrawOrderAdapter.Reset();

            ball.ResetData();
            ball.ResetForces();
            ball.Position = HumanBallServer.ServePos;
            ball.Rigidbody.UseGravity = false;
            ball.Hide();
        }

        private void OnResume(EventResumed e)
        {
            Track.Screen("Versus Match");
            ball.Resume();
            ballDrawOrderAdapter.Resume();
            playerControllers.Resume();
        }

        /// <summary>
        /// Player 1 serves: the simulator switches to that mode, then the controller prepares to
        /// serve and resumes.
        /// </summary>
        private void OnServeWhenReady(ServeWhenReady e)
        {
            M.Log(">>>>>>>>>> OnServeWhenReady");
            ballFlightSimulator.Player1Serving();
            p1Controller.PrepareToServe();
            p1Controller.Resume();
        }

        /// <summary>
        /// After Chains.Wait.For(0.8f), resets the ball and its draw order and leaves the ball
        /// disabled until it is needed again.
        /// </summary>
        private void TidyUpAfterPoint()
        {
            Chains.Wait.For(0.8f).Then(() =>
            {
                ball.ResetData();
                ball.ResetForces();
                ballDrawOrderAdapter.Reset();
                ball.Disable();
            });
        }
    }
}
