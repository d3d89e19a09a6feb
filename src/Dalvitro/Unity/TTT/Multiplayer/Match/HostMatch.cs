/*
 * Runs a two-player versus match on the host: it owns the ball, a host controller for the local
 * player and a proxy controller for the remote one, and feeds table, net and environment
 * collisions into an UmpireMediator that judges each rally. Umpire events and collision callbacks
 * fan out to the ball flight simulator, the table contact marker, the draw-order adapter and two
 * notification recorders, one per player. Lifecycle steps such as ready-to-start, serve and
 * next-point arrive as broadcast events and are forwarded to the umpire. Once the match is ready,
 * per-tick data for the guest is sent through the network, and Dispose releases every subscription
 * made through disposeToken.
 */
using System;
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Data;
using static Dalvitro.Unity.TTT.Instances;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Match.HostBallFlight;
using Dalvitro.Unity.TTT.Multiplayer.Match.Proxies;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Dalvitro.Unity.TTT.Scenes.Match;
using Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core.Extensions;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    public class HostMatch : IDisposable
    {
        private readonly Ball ball;
        private readonly InGameBallDrawOrderAdapter ballDrawOrderAdapter;
        private readonly HostBallFlightSimulator ballFlightSimulator;
        private readonly HostBallTableContactMarker contactMarker;
        private readonly ActionsToken disposeToken;
        private readonly INetwork network;
        private readonly Scenes.Match.Controllers.Notifications p1Notifications;
        private readonly P2Notifications p2Notifications;
        private readonly IPlayerController p1Controller;
        private readonly HostProxyPlayerController p2Controller;
        private readonly UmpireMediator umpireMediator;
        /// <summary>
        /// Assigned only in ConfigureCameraBallFollowing, reached through OnReadyToStartTheMatch;
        /// handlers that use it rely on that having run first.
        /// </summary>
        private CameraBallRetreatBehaviour cameraBallRetreat;

        public HostMatch(MatchModel model, INetwork network, RemoteClock remoteClock)
        {
            Track.Screen("Versus Match");

            this.network = network;
            disposeToken = new ActionsToken();
            // The ball starts disabled and only becomes active through later serve and umpire
            // handling.
            ball = new Ball(model.Arena.BallColour);
            ball.DisableTrailVelocityColouring();
            ball.Disable();

            p1Controller = CreateP1Controller(network, model.Player1, model.Arena.OutOfBoundsColliderData);
            p2Controller = CreateP2Controller(network, model.Player2);

            ballFlightSimulator = new HostBallFlightSimulator(network, ball, remoteClock);
            // Player 2's bat is remote, so the simulator reports its hits and the proxy controller
            // is told to play the hit.
            ballFlightSimulator.BallHitByPlayer2 += () => p2Controller.HitBall();
            contactMarker = new HostBallTableContactMarker(Ball.Colour.White);
            ballDrawOrderAdapter = new InGameBallDrawOrderAdapter(ball, p1Controller.Bat, p2Controller.Bat);

            // Handlers are attached before StartTheMatch so no umpire event raised during start is
            // missed.
            umpireMediator = new UmpireMediator(model.FirstTo, model.BestOf, p1Controller, p2Controller);
            umpireMediator.SetBall(ball);
            umpireMediator.BallHitBy += OnBallHitBy;
            umpireMediator.BallHitByPlayer1 += OnBallHitByPlayer1;
            umpireMediator.DisplayNotificationsFor += OnDisplayNotificationsFor;
            umpireMediator.GamePoint += OnGamePoint;
            umpireMediator.GoodService += OnGoodService;
            umpireMediator.MatchPoint += OnMatchPoint;
            umpireMediator.PointComplete += OnPointComplete;
            umpireMediator.ReplayPoint += OnReplayPoint;
            umpireMediator.SuddenDeath += OnSuddenDeath;
            umpireMediator.TieBreak += OnTieBreak;
            umpireMediator.StartTheMatch();

            var crowd = new ProxyCrowd(disposeToken, network);
            p1Notifications = new Scenes.Match.Controllers.Notifications();
            // Player 2's recorder takes the crowd proxy built on the network, so its notifications
            // can be shown to the guest.
            p2Notifications = new P2Notifications(crowd);
            p1Notifications.Record.Player1(p1Controller.Player);
            // Each recorder treats its own side's player as Player1, so wording and table sides
            // are from that player's view.
            p2Notifications.Record.Player1(p2Controller.Player);

            // Collision callbacks go straight to the handlers below; net crossing is separate from
            // table and net hits.
            Environment.ConfigureCollidersMultiplayerVersus(
                OnBallHitFarSide,
                OnBallHitNearSide,
                OnBallHitNet,
                OnBallHitEnvironment,
                OnBallCrossedTheNet);
            Environment.Arena.RegisterBall(ball);
            Environment.Arena.RegisterBats(p1Controller.Bat, p2Controller.Bat);

            // We must capture these events because they do not pass through the umpireMediator
            Eventing.SubscribeToEvent<MatchBroadcastEvents.GameComplete>(OnGameComplete, disposeToken);
            Eventing.SubscribeToEvent<MatchBroadcastEvents.MatchComplete>(OnMatchComplete, disposeToken);

            // We need to act upon these
            Eventing.SubscribeToEvent<EventPaused>(OnPause, disposeToken);
            Eventing.SubscribeToEvent<EventResumed>(OnResume, disposeToken);

            // We must listen to these broadcast events, which are in fact commands being passed back up from the guest
            Eventing.SubscribeToEvent<LetServe>(OnLetServe, disposeToken);
            Eventing.SubscribeToEvent<PrepareToReceive>(OnPrepareToReceive, disposeToken);
            Eventing.SubscribeToEvent<PrepareToResumeEvent>(OnPrepareToResume, disposeToken);
            Eventing.SubscribeToEvent<ReadyToStartTheMatch>(OnReadyToStartTheMatch, disposeToken);
            Eventing.SubscribeToEvent<ReadyForNewGame>(OnReadyForNewGame, disposeToken);
            Eventing.SubscribeToEvent<MatchBroadcastEvents.ReadyForNextPoint>(OnReadyForNextPoint, disposeToken);
            Eventing.SubscribeToEvent<ServeWhenReady>(OnServeWhenReady, disposeToken);

            Track.CurrentEventName = EventName.Vs;
        }

        /// <summary>
        /// The host player always gets a human controller built from the match player and network;
        /// the collider data is not passed on.
        /// </summary>
        private static HostPlayerController CreateP1Controller(
            INetwork network,
            [UsedImplicitly] IMatchPlayer matchPlayer,
            [UsedImplicitly] ColliderData outOfBoundsColliderData) =>
            HostPlayerController.CreateForHuman(matchPlayer, network);

        private static HostProxyPlayerController CreateP2Controller(
            INetwork network,
            [UsedImplicitly] IMatchPlayer matchPlayer) =>
            HostProxyPlayerController.CreateForHuman(matchPlayer, network);

        /// <summary>
        /// Event and network subscriptions go first, so no handler fires while the objects below
        /// are being disposed.
        /// </summary>
        public void Dispose()
        {
            disposeToken.Dispose();

            ballDrawOrderAdapter.DisposeIfNotNull();
            ballFlightSimulator.DisposeIfNotNull();
            contactMarker.DisposeIfNotNull();
            p1Controller.DisposeIfNotNull();
            p1Notifications.DisposeIfNotNull();
            p2Controller.DisposeIfNotNull();
            p2Notifications.DisposeIfNotNull();
            umpireMediator.DisposeIfNotNull();

            // The arena can already be gone during teardown, so unregistering is skipped when it
            // is null.
            if (Environment.Arena != null)
            {
                Environment.Arena.UnregisterBall(ball);
                Environment.Arena.UnregisterBats(p1Controller.Bat, p2Controller.Bat);
            }
        }

        /// <summary>
        /// Points the follow camera at the ball in track style and adds a retreat behaviour with a
        /// 0.5 argument; the retreat is needed by the hit, serve and collect handlers.
        /// </summary>
        private void ConfigureCameraBallFollowing()
        {
            Instances.Common.CameraFollowGrp.Ball = ball;
            Instances.Common.CameraFollowGrp.SwitchStyleTo(CameraStyle.Track);
            MatchContext.CameraFreeToFollow = false;
            MatchContext.Resume();
            cameraBallRetreat = Instances.Common.Camera.AddCameraRetreat(ball, 0.5f);
            cameraBallRetreat.Enabled = true;
        }

        /// <summary>
        /// Called for each network data collection once the match has started; sends the contact
        /// marker's X and Z with its visibility, and whether the camera retreat is running, so the
        /// guest can mirror them.
        /// </summary>
        private void OnCollectData(INetwork network)
        {
            var contactMarkerMessage = new BallTableContactMarkerMessage(contactMarker.Position.x, contactMarker.Position.z, contactMarker.Visible);
            var cameraBallRetreatMessage = new CameraBallRetreatMessage(cameraBallRetreat.Running);
            network.Send(contactMarkerMessage);
            network.Send(cameraBallRetreatMessage);
        }

        #region Match Handling:  Points

        private void OnBallCrossedTheNet(IBall ball)
        {
            umpireMediator.BallCrossedTheNet();
            ballDrawOrderAdapter.BallCrossedNet();
            contactMarker.BallCrossedTheNet();
        }

        /// <summary>
        /// Raised by the umpire for a hit from either player; both recorders note who hit so later
        /// notifications can name the striker.
        /// </summary>
        private void OnBallHitBy(IPlayer player, IBat bat)
        {
            ball.OnHitByBat();
            ballDrawOrderAdapter.BallHitByBat(bat);
            cameraBallRetreat.BallHit();
            contactMarker.BallHitByPlayer();
            p1Notifications.Record.BallHitBy(player);
            p2Notifications.Record.BallHitBy(player);
        }

        /// <summary>
        /// Only player 1's hits are simulated here; ForceDispatch follows so the new flight reaches
        /// the guest without waiting for the next regular send.
        /// </summary>
        private void OnBallHitByPlayer1()
        {
            ballFlightSimulator.BallHitByPlayer1();
            network.ForceDispatch();
        }

        private void OnBallHitEnvironment(IBall ball, CollidableObjects collidedWith)
        {
            umpireMediator.BallHitEnvironment(collidedWith);
            ball.OnHitEnvironment();
        }

        /// <summary>
        /// A far-side bounce for player 1 is a near-side bounce for player 2, so the two recorders
        /// are given opposite sides.
        /// </summary>
        private void OnBallHitFarSide(IBall ball)
        {
            umpireMediator.BallHitEnvironment(CollidableObjects.FarSide);
            ball.OnHitTable();
            contactMarker.BallHitFarSide(ball.Position);
            p1Notifications.Record.BallHitFarSideOfTable();
            p2Notifications.Record.BallHitNearSideOfTable(CollidableObjects.FarSide);
        }

        /// <summary>
        /// Mirror of OnBallHitFarSide: player 1's near side is player 2's far side, and
        /// collidedWith goes only to the near-side record.
        /// </summary>
        private void OnBallHitNearSide(IBall ball, CollidableObjects collidedWith)
        {
            umpireMediator.BallHitEnvironment(CollidableObjects.NearSide);
            ball.OnHitTable();
            contactMarker.BallHitNearSide(ball.Position, collidedWith);
            p1Notifications.Record.BallHitNearSideOfTable(collidedWith);
            p2Notifications.Record.BallHitFarSideOfTable();
        }

        private void OnBallHitNet(IBall ball)
        {
            umpireMediator.BallHitNet();
            ball.OnHitEnvironment();
            p1Notifications.Record.BallHitNet();
            p2Notifications.Record.BallHitNet();
        }

        /// <summary>
        /// Records the won point on both sides, then shows whatever each recorder selects; a null
        /// result means no notification for that player.
        /// </summary>
        private void OnDisplayNotificationsFor(IPlayer pointWinner)
        {
            p1Notifications.Record.PointWon(pointWinner, ball.StrikePosition ?? Vector3.zero, ball.TotalSpin, ball.TopSpin, ball.LastBouncePos ?? Vector3.zero);
            // Player 2 sees the table from the other end, so strike and bounce positions are
            // mirrored; a missing position becomes Vector3.zero for both players.
            p2Notifications.Record.PointWon(pointWinner, ball.StrikePosition?.MirrorHorizontally() ?? Vector3.zero, ball.TotalSpin, ball.TopSpin, ball.LastBouncePos?.MirrorHorizontally() ?? Vector3.zero);

            var p1Notification = p1Notifications.Get();
            var p2Notification = p2Notifications.Get();

            if (p1Notification != null)
            {
                // Player 1 is local, so the notification is broadcast as an event for the host's
                // own UI.
                Eventing.BroadcastEvent(new MatchNotification(p1Notification));
            }

            // Player 2's notification is sent to the guest by id only and dispatched at once,
            // after its usage is recorded.
            if (p2Notification != null)
            {
                p2Notification.RecordUsage();
                network.Send(new MatchNotificationCommand(p2Notification.Id));
                network.ForceDispatch();
            }
        }

        private void OnGamePoint()
        {
            p1Notifications.Record.GamePoint();
            p2Notifications.Record.GamePoint();
        }

        private void OnGoodService()
        {
            cameraBallRetreat.Go();
        }

        private void OnMatchPoint()
        {
            p1Notifications.Record.MatchPoint();
            p2Notifications.Record.MatchPoint();
        }

        /// <summary>
        /// Cleanup is delayed by TidyUpAfterPoint so the ball stays visible for 0.8 seconds after
        /// the point ends.
        /// </summary>
        private void OnPointComplete()
        {
            ballFlightSimulator.PointComplete();
            contactMarker.PointComplete();
            TidyUpAfterPoint();
        }

        /// <summary>
        /// Unlike OnPointComplete, a replayed point resets the ball at once: physics data and
        /// forces are cleared, it is parked at the serve position without gravity and hidden until
        /// the next serve.
        /// </summary>
        private void OnReplayPoint()
        {
            ballFlightSimulator.PointComplete();
            contactMarker.PointComplete();
            ballDrawOrderAdapter.Reset();
            ball.ResetData();
            ball.ResetForces();
            ball.Position = HumanBallServer.ServePos;
            ball.Rigidbody.UseGravity = false;
            ball.Hide();
        }

        private void OnSuddenDeath()
        {
            p1Notifications.Record.SuddenDeath();
            p2Notifications.Record.SuddenDeath();
        }

        private void OnTieBreak()
        {
            p1Notifications.Record.TieBreak();
            p2Notifications.Record.TieBreak();
        }

        #endregion

        #region Match Handling:  Others

        private void OnGameComplete(MatchBroadcastEvents.GameComplete e)
        {
            p1Controller.Pause();
            p2Controller.Pause();
            ball.Disable(0.8f);
            p1Notifications.Reset();
            p2Notifications.Reset();
        }

        /// <summary>
        /// Ends the rally the same way as OnPointComplete, except the simulator is told it was a
        /// let instead of a finished point.
        /// </summary>
        private void OnLetServe(LetServe e)
        {
            ballFlightSimulator.LetServe();
            contactMarker.PointComplete();
            TidyUpAfterPoint();
        }

        private void OnMatchComplete(MatchBroadcastEvents.MatchComplete e)
        {
            MatchContext.CameraFreeToFollow = false;
            p1Controller.Pause();
            p2Controller.Pause();
            ball.Disable(0.8f);
        }

        /// <summary>
        /// Only the ball, draw order, simulator and umpire are paused; OnResume restarts each of
        /// these except the simulator.
        /// </summary>
        private void OnPause(EventPaused e)
        {
            ball.Pause();
            ballDrawOrderAdapter.Pause();
            ballFlightSimulator.Pause();
            umpireMediator.Pause();
        }

        /// <summary>
        /// The guest is serving: the simulator switches to player 2 serving, the camera retreat and
        /// contact marker reset, then the umpire waits for the serve.
        /// </summary>
        private void OnPrepareToReceive(PrepareToReceive e)
        {
            M.Log(">>>>>>>>>> OnPrepareToReceive");
            ballFlightSimulator.Player2Serving();
            cameraBallRetreat.StopAndReset();
            contactMarker.Serving();
            umpireMediator.ServeWhenReady();
        }

        /// <summary>
        /// Puts the ball back at serve height, keeping it on the side it was on: X is passed
        /// through Collar(-2, +2), and Z takes the size of the serve position's Z with the sign of
        /// the ball's Z. With a serve Z of 1.5 and the ball at Z -0.4, the ball goes to Z -1.5.
        /// </summary>
        private void OnPrepareToResume(PrepareToResumeEvent e)
        {
            umpireMediator.ResumeVisual();
            ball.ResetData();
            ball.ResetForces();
            ball.Rigidbody.UseGravity = false;
            ball.Position = new Vector3(
                ball.X.Collar(-2f, +2f),
                HumanBallServer.ServePos.y,
                HumanBallServer.ServePos.z.Abs() * ball.Z.Sign());
        }

        /// <summary>
        /// Camera following must be configured before the data subscription, because OnCollectData
        /// reads cameraBallRetreat on every call.
        /// </summary>
        private void OnReadyToStartTheMatch(ReadyToStartTheMatch e)
        {
            ConfigureCameraBallFollowing();
            network.SubscribeToCollectData(OnCollectData, disposeToken);
            MatchContext.CameraFreeToFollow = true;
            umpireMediator.ReadyToStartTheMatch();
        }

        /// <summary>
        /// Controllers paused in OnGameComplete resume only once the next game is ready.
        /// </summary>
        private void OnReadyForNewGame(ReadyForNewGame e)
        {
            umpireMediator.ReadyForNewGame();
            p1Controller.Resume();
            p2Controller.Resume();
        }

        /// <summary>
        /// Notifications are cleared here so the next point starts with empty records on both
        /// sides.
        /// </summary>
        private void OnReadyForNextPoint(MatchBroadcastEvents.ReadyForNextPoint e)
        {
            umpireMediator.ReadyForNextPoint();
            p1Notifications.Reset();
            p2Notifications.Reset();
        }

        private void OnResume(EventResumed e)
        {
            Track.Screen("Versus Match");
            ball.Resume();
            ballDrawOrderAdapter.Resume();
            umpireMediator.Resume();
        }

        /// <summary>
        /// Same steps as OnPrepareToReceive, but for the host serving: the simulator is set to
        /// player 1 serving.
        /// </summary>
        private void OnServeWhenReady(ServeWhenReady e)
        {
            M.Log(">>>>>>>>>> OnServeWhenReady");
            ballFlightSimulator.Player1Serving();
            cameraBallRetreat.StopAndReset();
            contactMarker.Serving();
            umpireMediator.ServeWhenReady();
        }

        /// <summary>
        /// After 0.8 seconds the ball's data, forces and draw order are reset and the ball is
        /// disabled; the wait runs even if another event arrives first.
        /// </summary>
        private void TidyUpAfterPoint()
        {
            Wait.For(0.8f).Then(() =>
            {
                ball.ResetData();
                ball.ResetForces();
                ballDrawOrderAdapter.Reset();
                ball.Disable();
            });
        }

        #endregion
    }
}
