/*
 * Runs one match between the human player 1 and the CPU player 2. Prepare builds the ball, umpire,
 * overlays, boost meter, record button and both player controllers, registers ball and bats with
 * the arena, and wires the table, net and environment collider callbacks. Bat hits and collisions
 * are turned into umpire events through eventBroker and TellTheUmpire. The umpire answers through
 * its Umpire_* events, which drive overlays, sounds, player controllers, trophies and the result
 * screens, and which signal the owner through this class's own events. Prepare must run before
 * StartMatch or Recover, Pause and Resume bracket a pause, and Dispose runs its teardown only
 * once.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    using System;
    using Audio;
    using BroadcastEvents;
    using Chains;
    using Data;
    using Extensions;
    using Interfaces.Ui;
    using Models;
    using Models.Behaviours.Events;
    using Models.MatchPlay;
    using Models.MatchPlay.PointRules.Events;
    using Scenes.Match.Behaviours.CollisionDetectors;
    using Scenes.Match.Models;
    using Scenes.Match.Models.Behaviours.Events;
    using Scenes.Match.Widgets;
    using Services;
    using Widgets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
    using ArenaData = Dalvitro.Unity.TTT.Models.ArenaData;
    using IInstance = Dalvitro.Unity.Widgets.IInstance;
    using MatchDetails = Dalvitro.Unity.TTT.Models.MatchDetails;
    using UmpireGameState = Dalvitro.Unity.TTT.DTO.UmpireGameState;
    using Vignette = Dalvitro.Unity.TTT.Widgets.Vignette;

    public class GameController : IMatchChildController, IDisposable
    {
        /// <summary>
        /// Passed to the record button when it is created, and disposed first in Dispose.
        /// </summary>
        private readonly ActionsToken disposeToken;
        private readonly ArenaData arenaData;
        private readonly Action requestScreenFade;
        private readonly BallNoBounceOutOfBoundsDetector ballNoBounceOutOfBoundsDetector;
        private readonly BallTableContactMarker contactMarker;
        private readonly MatchDetails matchDetails;
        /// <summary>
        /// Scheduled for a full clean 0.3 s after each point's tidy-up and 0.5 s after the player
        /// continues past a game summary.
        /// </summary>
        private readonly MemoryCleaner memoryCleaner;
        private readonly Notifications notifications;
        private readonly IInstance overlays;
        /// <summary>
        /// Kept apart from the timers group so that Pause can stop it outright, cancelling a resume
        /// that is still counting down, rather than freezing it.
        /// </summary>
        private readonly ReusableTimer resumeTimer;
        private readonly IMatchCompleteStrategy matchCompleteStrategy;

        /// <summary>
        /// Each backing delegate starts as a no-op, so the class invokes it without a null check;
        /// the event accessors only add or remove the caller's own handler, so the no-op stays in
        /// place.
        /// </summary>
        private Action changeSides = () => { };
        private Action clearScreen = () => { };
        private Action matchComplete = () => { };
        private Action<IScoreCard> playerLostMatch = (a) => { };
        private Action<IScoreCard> playerWonMatch = (a) => { };
        private Action quitRequested = () => { };
        private Action<IRestartMatches> replayRequested = (a) => { };
        private Action<IRestartMatches> restartRequested = (a) => { };
        private Action restoreScreen = () => { };
        /// <summary>
        /// Not readonly because Dispose drops the reference.
        /// </summary>
        private TableScorer tableScorer;
        /// <summary>
        /// Every delayed umpire event and tidy-up step is scheduled here, so Pause freezes them all
        /// with PauseAll and Resume restarts them with ResumeAll.
        /// </summary>
        private readonly TimerGroup timers;

        private Ball ball;
        private InGameBallDrawOrderAdapter ballDrawOrderAdapter;
        private BoostMeterController boostMeter;
        private CameraBallRetreatBehaviour cameraBallRetreat;
        private EventBroker eventBroker;
        private bool disposed;
        /// <summary>
        /// The current server as this class sees it. Prepare sets it from the match details,
        /// Umpire_ChangeServer and Recover update it, and it indexes playerControllers when telling
        /// a controller its role.
        /// </summary>
        private IPlayer server;
        private MatchCompleteController matchCompleteController;
        private OverlayMessages overlayMessages;
        private OverlayScorer overlayScorer;
        private PlayerControllers playerControllers;
        private IRecordButton recordButton;
        private IMatchResults resultScreen;
        private Umpire umpire;

        public GameController(
            MatchDetails matchDetails,
            TableScorer tableScorer,
            IInstance overlays,
            IMatchCompleteStrategy matchCompleteStrategy,
            ArenaData arenaData,
            Action requestScreenFade)
        {
            this.matchDetails = matchDetails;
            this.tableScorer = tableScorer;
            this.overlays = overlays;
            this.matchCompleteStrategy = matchCompleteStrategy;
            this.arenaData = arenaData;
            this.requestScreenFade = requestScreenFade;
            disposeToken = new ActionsToken();
            memoryCleaner = new MemoryCleaner("GameController");
            timers = new TimerGroup();
            resumeTimer = new ReusableTimer();
            ballNoBounceOutOfBoundsDetector = new BallNoBounceOutOfBoundsDetector(BallDidNotBounceAndIsHeadingOutOfBounds);
            notifications = new Notifications();
            contactMarker = new BallTableContactMarker(matchDetails.BallColour);
        }

        /// <summary>
        /// Each public event only forwards to its backing delegate field, which the class raises by
        /// calling it directly.
        /// </summary>
        public event Action ChangeSides
        {
            add { changeSides += value; }
            remove { changeSides -= value; }
        }

        public event Action ClearScreen
        {
            add { clearScreen += value; }
            remove { clearScreen -= value; }
        }

        public event Action MatchComplete
        {
            add { matchComplete += value; }
            remove { matchComplete -= value; }
        }

        public event Action<IScoreCard> PlayerLostMatch
        {
            add { playerLostMatch += value; }
            remove { playerLostMatch -= value; }
        }

        public event Action<IScoreCard> PlayerWonMatch
        {
            add { playerWonMatch += value; }
            remove { playerWonMatch -= value; }
        }

        public event Action QuitRequested
        {
            add { quitRequested += value; }
            remove { quitRequested -= value; }
        }

        public event Action<IRestartMatches> ReplayRequested
        {
            add { replayRequested += value; }
            remove { replayRequested -= value; }
        }

        public event Action<IRestartMatches> RestartRequested
        {
            add { restartRequested += value; }
            remove { restartRequested -= value; }
        }

        public event Action RestoreScreen
        {
            add { restoreScreen += value; }
            remove { restoreScreen -= value; }
        }

        public virtual void Dispose()
        {
            // A second call returns at once, so the teardown below runs a single time.
            if (disposed)
            {
                return;
            }

            disposed = true;
            // The token is disposed before the widgets it was handed to.
            disposeToken.DisposeIfNotNull();

            // Arena registration happens in Prepare, so it is undone only when Prepare has created
            // the player controllers and the arena still exists.
            if (Environment.Arena != null && playerControllers != null)
            {
                Environment.Arena.UnregisterBall(ball);
                Environment.Arena.UnregisterBats(playerControllers[1].Bat, playerControllers[2].Bat);
            }

            // The fields Prepare creates may still be null here if Prepare never ran.
            boostMeter.DisposeIfNotNull();
            resumeTimer.DisposeIfNotNull();
            overlayScorer.DisposeIfNotNull();
            playerControllers.DisposeIfNotNull();
            ball.DisposeIfNotNull();
            ballDrawOrderAdapter.DisposeIfNotNull();
            ballNoBounceOutOfBoundsDetector.DisposeIfNotNull();
            notifications.DisposeIfNotNull();
            contactMarker.DisposeIfNotNull();
            overlayMessages.DisposeIfNotNull();
            matchCompleteController.DisposeIfNotNull();
            memoryCleaner.DisposeIfNotNull();
            timers.DisposeIfNotNull();
            // The table scorer comes from the constructor and is not disposed here, only released.
            tableScorer = null;
            // Undoes the collider callbacks that Prepare passed to ConfigureColliders.
            Environment.RemoveColliderListeners();
        }

        /// <summary>
        /// Undoes OnClearScreen after the ends have changed. It shows the bats and restores the
        /// overlays, the boost meter, the record button and the screen.
        /// </summary>
        public void EndsHaveChanged()
        {
            UpdateVignetteForBoostLevel();
            playerControllers.Resume();
            playerControllers.Reset();
            playerControllers.ShowBats();
            overlayScorer.Expand();
            overlayScorer.Restore();
            boostMeter.Expand();
            boostMeter.Restore();
            recordButton.Restore();
            restoreScreen();

            // Scheduled through the timers group, so a pause in the next 0.5 s holds the umpire
            // back as well.
            TellTheUmpire(new ReadyToContinue(), 0.5f);
        }

        public virtual void Prepare()
        {
            var human1 = matchDetails.Player1;
            var cpu2 = matchDetails.Player2;
            // Must be set before CreateTheUmpire, which passes it to umpire.SetServer.
            server = matchDetails.PlayerToServe;

            // The ball exists before the controllers, the detector and the draw order adapter that
            // all receive it below.
            ball = new Ball(matchDetails.BallColour);

            CreateTheUmpire(matchDetails.FirstTo, matchDetails.BestOf, human1, cpu2);
            CreateOverlayMessages();
            CreateOverlayScorer();
            CreateBoostMeter();
            CreateRecordButton();

            var m = human1;
            var player1Controller = new HumanPlayerController(
                m,
                new Models.Behaviours.Human.HumanMatchBehaviourProxy(),
                BoostProvider.Create(),
                matchDetails.HumanBatIndex,
                matchDetails.HumanSkinId,
                HumanShotAndSpinnerProvider.CreateForMainGame(),
                true);

            var player2Controller = new CpuPlayerController(
                    cpu2,
                arenaData.OutOfBoundsColliderData);

            // The hit argument is ignored. Each controller's closure supplies the player it
            // belongs to, so BallHitBy knows who struck the ball.
            player1Controller.BallHit += b => BallHitBy(human1);
            player2Controller.BallHit += b => BallHitBy(cpu2);

            playerControllers = new PlayerControllers(player1Controller, player2Controller);
            playerControllers.SetBall(ball);

            ballNoBounceOutOfBoundsDetector.SetBall(ball);

            notifications.Record.Player1(human1);

            // The broker gets lambdas rather than values, so it reads the umpire's server and
            // hitter as they stand at each call.
            eventBroker =
                new EventBroker(
                    human1,
                    cpu2,
                    () => umpire.Server,
                    () => umpire.Hitter);

            ballDrawOrderAdapter = new InGameBallDrawOrderAdapter(ball, player1Controller.Bat, player2Controller.Bat);

            // Reversed in Dispose with UnregisterBall and UnregisterBats.
            Environment.Arena.RegisterBall(ball);
            Environment.Arena.RegisterBats(playerControllers[1].Bat, playerControllers[2].Bat);

            // The callbacks are matched by position: far side, near side, net, any other collider,
            // and net crossing.
            Environment.ConfigureColliders(
                BallHitFarSide,
                 BallHitNearSide,
                BallHitNet,
                (b, h) => BallHitEnvironment(b, h),
                BallCrossedTheNet
                );
        }

        public void Pause()
        {
            // Everything shown is hidden, and the timers group is frozen, so delayed umpire events
            // wait for Resume.
            Vignette.StopReflectingBoostLevel();
            resumeTimer.Stop();
            overlayMessages.Hide();
            overlayScorer.Hide();
            boostMeter.Hide();
            recordButton.Hide();
            timers.PauseAll();
            ball.Pause();
            ballDrawOrderAdapter.Pause();
            playerControllers.Pause();
            // Sent immediately, after the ball and players have stopped.
            TellTheUmpire(new MatchPaused(), 0f);
        }

        /// <summary>
        /// Rebuilds the running view from a saved state in place of StartMatch. It sets up the same
        /// camera tracking and ball retreat, then hands the state to the umpire.
        /// </summary>
        public void Recover(UmpireGameState state)
        {
            Instances.Common.CameraFollowGrp.Ball = ball;
            Instances.Common.CameraFollowGrp.SwitchStyleTo(CameraStyle.Track);
            cameraBallRetreat = Instances.Common.Camera.AddCameraRetreat(ball, matchDetails.CameraRetreat);
            cameraBallRetreat.Enabled = true;
            boostMeter.Recover();
            overlayScorer.Recover(matchDetails.Player1.FirstName, matchDetails.Player2.FirstName, matchDetails.Player1.Country, matchDetails.Player2.Country);
            recordButton.Recover();
            umpire.Recover(state);

            // Read back from the umpire because the restored state can have a different server
            // from the one Prepare took from the match details.
            server = umpire.Server;
        }

        /// <summary>
        /// Visuals come back at once, while play restarts 1.5 s later. A Pause inside that window
        /// stops resumeTimer, and the callback never runs.
        /// </summary>
        public void Resume()
        {
            UpdateVignetteForBoostLevel();

            overlayMessages.Restore();
            overlayScorer.Restore();
            boostMeter.Restore();
            recordButton.Restore();
            ballDrawOrderAdapter.Resume();
            // Only player 1's visuals are resumed before the countdown; both controllers resume in
            // the callback.
            playerControllers[1].ResumeVisual();
            resumeTimer.Start(1.5f, () =>
            {
                // The ball, the frozen timers and the players restart before the umpire is told
                // MatchResumed.
                ball.Resume();
                timers.ResumeAll();
                playerControllers.Resume();
                TellTheUmpire(new MatchResumed(), 0f);
            });
        }

        public UmpireGameState SaveState()
        {
            // Null when Prepare has not yet created the umpire.
            if (umpire == null)
            {
                return null;
            }

            return umpire.SaveGameState();
        }

        /// <summary>
        /// Needs Prepare first for the umpire, ball, overlays and player controllers.
        /// </summary>
        public void StartMatch()
        {
            UpdateVignetteForBoostLevel();

            Environment.PositionCameraAtTable();

            Instances.Common.CameraFollowGrp.Ball = ball;
            Instances.Common.CameraFollowGrp.SwitchStyleTo(CameraStyle.Track);

            var player1 = matchDetails.Player1;
            var player2 = matchDetails.Player2;

            umpire.StartTheMatch();
            boostMeter.Display();
            // Player 2 is shown by LongName here while player 1 uses FirstName; Recover passes
            // FirstName for both.
            overlayScorer.Display(
                player1.FirstName,
                player2.LongName,
                player1.Country,
                player2.Country);
            recordButton.Display();
            MatchContext.CameraFreeToFollow = true;
            MatchContext.Resume();
            // BallHitBy, Umpire_GoodService and Umpire_ServeWhenReady all use cameraBallRetreat,
            // so StartMatch or Recover must create it before play.
            cameraBallRetreat = Instances.Common.Camera.AddCameraRetreat(ball, matchDetails.CameraRetreat);
            cameraBallRetreat.Enabled = true;
        }

        public void ShowBoostExplanationIfAppropriate(Action onComplete)
        {
            // When the career still needs the explanation, the boost meter simulates a tap and is
            // handed onComplete. Otherwise onComplete runs at once.
            if (Settings.Career.RequiresBoostExplanation)
            {
                boostMeter.SimulateTapForBoostExplanation(onComplete);
            }
            else
            {
                onComplete.InvokeIfNotNull();
            }
        }

        public void ShowBoostMeter()
        {
            boostMeter.Display();
        }

        public void HideBoostMeter()
        {
            // Contracts the meter rather than hiding it; Pause and OnClearScreen are the places
            // that hide it.
            boostMeter.Contract();
        }

        public void UpdateBoostCounter()
        {
            boostMeter.UpdateApplications();
        }

        /// <summary>
        /// Only the players, the draw order and the contact marker learn of the net crossing; the
        /// umpire is not told.
        /// </summary>
        private void BallCrossedTheNet(IBall ball)
        {
            playerControllers.PassEvent(new BallCrossesTheNet());
            ballDrawOrderAdapter.BallCrossedNet();
            contactMarker.BallCrossedTheNet();
        }

        private void BallHitBy(Player player)
        {
            // The ball is told about the hit before the umpire observes it.
            ball.OnHitByBat();
            // The broker turns the hit into an umpire event using the live server and hitter
            // lambdas given in Prepare.
            var e = eventBroker.BallHitBy(player);
            TellTheUmpire(e);
            playerControllers.PassEvent(new OpponentHitsTheBall(), player);
            overlayScorer.Contract();
            boostMeter.Contract();
            // The striking player's bat is looked up so the draw order can follow the ball
            // relative to that bat.
            var bat = playerControllers[player].Bat;
            ballDrawOrderAdapter.BallHitByBat(bat);
            cameraBallRetreat.BallHit();
            ballNoBounceOutOfBoundsDetector.BallHitBy(player);
            notifications.Record.BallHitBy(player);
            contactMarker.BallHitByPlayer();
            // Sends the player's match number and whether this is a quick game.
            Context.Eventing.BroadcastEvent(new PlayerHitBallEvent(player.MatchData.Number, matchDetails.IsQuickGame));

            // A boost trophy entry is made only when trophies are tracked, the hitter is the human
            // player 1 and the ball had boost applied.
            if (player == playerControllers[1].Player && matchDetails.TrackTrophies && ball.BoostApplied)
            {
                TTT.Models.Trophies.Record.BoostUsed();
            }
        }

        protected virtual void BallHitFarSide(IBall ball)
        {
            // The detector, notifications and contact marker record the bounce before the umpire
            // judges it.
            ball.OnHitTable();
            ballNoBounceOutOfBoundsDetector.BallHitFarSideOfTable();
            notifications.Record.BallHitFarSideOfTable();
            contactMarker.BallHitFarSide(ball.Position);

            TellTheUmpire(
                eventBroker.ColliderHit(CollidableObjects.FarSide));
        }

        /// <summary>
        /// Unlike the far side, the near side passes on which collider was struck, both to
        /// notifications and the contact marker and to the broker's umpire event.
        /// </summary>
        protected virtual void BallHitNearSide(IBall ball, CollidableObjects collidedWith)
        {
            ball.OnHitTable();
            ballNoBounceOutOfBoundsDetector.BallHitNearSideOfTable();
            notifications.Record.BallHitNearSideOfTable(collidedWith);
            contactMarker.BallHitNearSide(ball.Position, collidedWith);
            TellTheUmpire(
                eventBroker.ColliderHit(collidedWith));
        }

        protected virtual void BallHitNet(IBall ball)
        {
            ball.OnHitEnvironment();
            // The net sends a fixed BallHitsTheNet event instead of going through the broker.
            TellTheUmpire(new BallHitsTheNet());
            notifications.Record.BallHitNet();
        }

        /// <summary>
        /// Any collider other than the table sides and the net ends here, and the broker builds the
        /// umpire event for it.
        /// </summary>
        protected virtual void BallHitEnvironment(IBall ball, CollidableObjects something)
        {
            ball.OnHitEnvironment();
            TellTheUmpire(
                eventBroker.ColliderHit(something));
        }

        /// <summary>
        /// The detector calls this through the constructor callback. Only the player controllers
        /// are told; the umpire gets no event from it.
        /// </summary>
        protected virtual void BallDidNotBounceAndIsHeadingOutOfBounds(IBall ball)
        {
            playerControllers.PassEvent(new BallIsHeadingOutOfBounds());
        }

        private void CreateBoostMeter()
        {
            // The first callback pauses the match and raises ClearScreen; the second resumes it
            // and raises RestoreScreen.
            boostMeter = BoostMeterController.Create(
                overlays,
                () =>
                {
                    Pause();
                    clearScreen();
                },
                () =>
                {
                    Resume();
                    restoreScreen();
                });
        }

        private void CreateOverlayMessages()
        {
            overlayMessages = new OverlayMessages(
                matchDetails.Player1MatchPointText,
                matchDetails.Player2MatchPointText);
        }

        private void CreateOverlayScorer()
        {
            overlayScorer = new OverlayScorer(overlays);
        }

        private void CreateRecordButton()
        {
            // Created through the screen factory on the overlays, with the dispose token so it can
            // be torn down with this controller.
            recordButton = SL.Get<IScreenFactory>().TempWidgets.CreateRecordButton(overlays, (float)(SX)88f, (float)(SY)209f, disposeToken);
        }

        private void CreateTheUmpire(int firstTo, int bestOf, Player player1, Player player2)
        {
            // Every handler is attached before MeetThePlayers and SetServer, so events those calls
            // raise are handled.
            umpire = new Umpire(firstTo, bestOf);
            umpire.BadService += Umpire_BadService;
            umpire.ChangeServer += Umpire_ChangeServer;
            umpire.ChangeEnds += Umpire_ChangeEnds;
            umpire.DisplayGameSummary += Umpire_DisplayGameSummary;
            umpire.DisplayMatchSummary += Umpire_DisplayMatchSummary;
            umpire.DisplayMatchSummaryForRecovery += Umpire_DisplayMatchSummaryForRecovery;
            umpire.DisplayNotificationFor += Umpire_DisplayNotificationFor;
            umpire.DisplayScoreFor += Umpire_DisplayScoreFor;
            umpire.DisplayServiceOver += Umpire_DisplayServiceOver;
            umpire.Foul += Umpire_Foul;
            umpire.GameComplete += Umpire_GameComplete;
            umpire.GamePoint += Umpire_GamePoint;
            umpire.GameWon += Umpire_GameWon;
            umpire.GoodReturn += Umpire_GoodReturn;
            umpire.GoodService += Umpire_GoodService;
            umpire.LetService += Umpire_LetService;
            umpire.MatchPoint += Umpire_MatchPoint;
            umpire.MatchWon += Umpire_MatchWon;
            umpire.MidGameEndChange += Umpire_MidGameEndChange;
            umpire.OfferReplay += Umpire_OfferReplay;
            umpire.Player1Served += Umpire_Player1Served;
            umpire.Player2Served += Umpire_Player2Served;
            umpire.Player1ToServe += Umpire_Player1ToServe;
            umpire.Player2ToServe += Umpire_Player2ToServe;
            umpire.Player1WonPoint += Umpire_Player1WonPoint;
            umpire.Player2WonPoint += Umpire_Player2WonPoint;
            umpire.PointComplete += Umpire_PointComplete;
            umpire.PrepareForNextPoint += Umpire_PrepareForNextPoint;
            umpire.PrepareToStartTheMatchGetReady += Umpire_PrepareToStartTheMatchGetReady;
            umpire.ReplayPoint += Umpire_ReplayPoint;
            umpire.ServeWhenReady += Umpire_ServeWhenReady;
            umpire.SuddenDeath += Umpire_SuddenDeath;
            umpire.TellPlayer1ToReceive += Umpire_TellPlayer1ToReceive;
            umpire.TellPlayer1ToServe += Umpire_TellPlayer1ToServe;
            umpire.TieBreak += Umpire_TieBreak;
            umpire.TidyUpAfterPoint += Umpire_TidyUpAfterPoint;
            umpire.UpdateScorers += Umpire_UpdateScorers;

            umpire.MeetThePlayers(player1, player2);
            umpire.SetServer(server);
        }

        /// <summary>
        /// A zero delay makes the umpire observe the event synchronously, inside the current call,
        /// so its handlers can run before the caller returns. Any other delay goes through the
        /// timers group; for example EndsHaveChanged's 0.5 s waits out any pause.
        /// </summary>
        private void TellTheUmpire(IUmpireEvent eventToFire, float delay = 0f)
        {
            if (delay == 0f)
            {
                umpire.Observe(eventToFire);
            }
            else
            {
                timers.Wait(delay, () => umpire.Observe(eventToFire));
            }
        }

        private void OnChangeEnds()
        {
            // The umpire's score card is copied into a SimpleScoreCard before the table scorer
            // swaps ends, and only then is ChangeSides raised.
            tableScorer.ChangeEndsAndUpdate(new SimpleScoreCard(umpire.ScoreCard));

            changeSides();
        }

        /// <summary>
        /// The counterpart of EndsHaveChanged. It hides the scorer, meter and record button, pauses
        /// the players and hides their bats. The overlay messages stay visible.
        /// </summary>
        private void OnClearScreen()
        {
            Vignette.StopReflectingBoostLevel();
            overlayScorer.Hide();
            boostMeter.Hide();
            recordButton.Hide();
            playerControllers.Pause();
            playerControllers.HideBats();
            clearScreen();
        }

        private void UpdateVignetteForBoostLevel()
        {
            Vignette.ReflectBoostLevel(Settings.Career.BoostLevel);
        }

        protected virtual void Umpire_BadService(IPlayer player)
        {
            playerControllers.PassEvent(new UmpireSaysBadService());
        }

        /// <summary>
        /// Ends change at once here, with no message or screen clear, unlike
        /// Umpire_MidGameEndChange.
        /// </summary>
        protected virtual void Umpire_ChangeEnds()
        {
            ball.Disable();
            OnChangeEnds();
        }

        protected virtual void Umpire_ChangeServer(IPlayer newServer)
        {
            // The outgoing server must be told first, while server still indexes it. Only then
            // does the field move to the new server, which gets its own notice.
            playerControllers[server].Handle(new OpponentIsServing());
            server = newServer;
            playerControllers[server].Handle(new UmpireSaysYouAreTheServer());
            overlayScorer.Expand();
            boostMeter.Expand();
        }

        protected virtual void Umpire_DisplayGameSummary()
        {
            // Input stays off until the result screen has been displayed.
            Context.Input.Disable();

            recordButton.GameComplete();
            OnClearScreen();
            Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.GameComplete());

            // The restart lambda casts resultScreen when it is invoked, so it uses the screen
            // assigned here.
            resultScreen = SL.Get<IScreenFactory>().CreateResultsForGame(
                playerControllers[1].Player,
                playerControllers[2].Player,
                new SummaryScoreCard(umpire.ScoreCard),
                quitRequested,
                () => restartRequested((IRestartMatches)resultScreen),
                OnContinue);

            // The chain waits 0.4 s, prepares the screen, waits 0.1 s, starts the results music
            // and displays the screen, then enables input. Display is given the chain's
            // continuation, so input waits for it.
            Start.Wait(0.4f)
                .Then(resultScreen.Prepare)
                .Wait(0.1f)
                .Then(oc =>
                {
                    MusicPlayer.Instance.PlayResults();
                    resultScreen.Display(oc);
                })
                .Then(Context.Input.Enable)
                .Run();
        }

        /// <summary>
        /// The results screen's continue callback. It fades the music and disposes the screen, then
        /// enables input, tells the umpire the summary has been shown, schedules a clean and
        /// broadcasts GameStarting.
        /// </summary>
        private void OnContinue()
        {
            Start
                .With(oc =>
                {
                    MusicPlayer.Instance.FadeOut(4);
                    resultScreen.DisposeIfNotNull();
                    oc();
                })
            .Then(() =>
            {
                Context.Input.Enable();
                TellTheUmpire(new GameSummaryHasBeenDisplayed());
                memoryCleaner.FullCleanIn(0.5f);
                Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.GameStarting());
            })
            .Run();
        }

        protected virtual void Umpire_DisplayMatchSummary()
        {
            Context.Input.Disable();
            // Stops the camera following the ball while the match summary is up.
            MatchContext.CameraFreeToFollow = false;

            recordButton.MatchComplete();
            playerControllers.Pause();
            ball.Disable();
            Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.MatchComplete());

            // The outward delegates are passed as they stand now, so handlers added to those
            // events after this point are not seen by the match complete controller.
            matchCompleteController = new MatchCompleteController(
                matchCompleteStrategy,
                tableScorer,
                umpire.ScoreCard,
                playerControllers[1].Player,
                playerControllers[2].Player,
                playerControllers[1].Bat,
                playerWonMatch,
                playerLostMatch,
                matchComplete,
                quitRequested,
                replayRequested,
                requestScreenFade);

            Start
                .Wait(0.4f)
                .Then(matchCompleteController.Prepare)
                .Wait(0.1f)
                .Then(() =>
                {
                    OnClearScreen();
                    matchCompleteController.Display();
                })
                .Run();
        }

        /// <summary>
        /// The recovery path skips the 0.4 s and 0.1 s waits and the record button's MatchComplete
        /// call. It prepares, clears and then calls Recover instead of Display.
        /// </summary>
        protected void Umpire_DisplayMatchSummaryForRecovery()
        {
            Context.Input.Disable();
            MatchContext.CameraFreeToFollow = false;
            playerControllers.Pause();
            ball.Disable();
            Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.MatchComplete());

            matchCompleteController = new MatchCompleteController(
                matchCompleteStrategy,
                tableScorer,
                umpire.ScoreCard,
                playerControllers[1].Player,
                playerControllers[2].Player,
                playerControllers[1].Bat,
                playerWonMatch,
                playerLostMatch,
                matchComplete,
                quitRequested,
                replayRequested,
                requestScreenFade);
            matchCompleteController.Prepare();
            OnClearScreen();
            matchCompleteController.Recover();
        }

        protected virtual void Umpire_DisplayNotificationFor(IPlayer pointWinner)
        {
            // StrikePosition and LastBouncePos may be null, for example when the ball was neither
            // struck nor bounced, and the zero vector is recorded in their place.
            notifications.Record.PointWon(pointWinner, ball.StrikePosition ?? UnityEngine.Vector3.zero, ball.TotalSpin, ball.TopSpin, ball.LastBouncePos ?? UnityEngine.Vector3.zero);
            var n = notifications.Get();
            overlayMessages.DisplayNotification(n);
        }

        protected virtual void Umpire_DisplayScoreFor(IPlayer pointWinner)
        {
            // Shows both current point totals and the winner's match number.
            overlayMessages.DisplayScore(umpire.ScoreCard.P1.Points, umpire.ScoreCard.P2.Points, pointWinner.MatchData.Number);
        }

        protected virtual void Umpire_DisplayServiceOver()
        {
        }

        protected virtual void Umpire_Foul(IPlayer player)
        {
            // Sounds follow the human's view: a foul by player 1 plays the losing sound, and a
            // foul by player 2 plays the winning one.
            if (player == playerControllers[1].Player)
            {
                Sfx.Effects.PointLose().Play();
            }
            else
            {
                Sfx.Effects.PointWin().Play();
            }
        }

        protected virtual void Umpire_GameComplete()
        {
            notifications.Reset();
            playerControllers.PassEvent(new UmpireSaysGameComplete());

            if (matchDetails.TrackTrophies)
            {
                // GamesPlayed already counts the finished game, so subtracting one gives its
                // zero-based index; after the first game GamesPlayed is 1 and index 0 is read.
                var gameNumber = umpire.ScoreCard.GamesPlayed - 1;
                var ptsPlayer1 = umpire.ScoreCard.P1.Match.PointsWonPerGame[gameNumber];
                var ptsPlayer2 = umpire.ScoreCard.P2.Match.PointsWonPerGame[gameNumber];
                TTT.Models.Trophies.Record.GameComplete(ptsPlayer1, ptsPlayer2);
            }
        }

        protected virtual void Umpire_GamePoint(IPlayer player)
        {
            notifications.Record.GamePoint();
            overlayMessages.GamePoint();
        }

        protected virtual void Umpire_GameWon(IPlayer player)
        {
            // Game-won trophies are recorded only for the human player 1; a CPU win records
            // nothing here.
            if (matchDetails.TrackTrophies && player == playerControllers[1].Player)
            {
                var gameNumber = umpire.ScoreCard.GamesPlayed - 1;
                var ptsPlayer1 = umpire.ScoreCard.P1.Match.PointsWonPerGame[gameNumber];
                var ptsPlayer2 = umpire.ScoreCard.P2.Match.PointsWonPerGame[gameNumber];
                TTT.Models.Trophies.Record.GameWon(matchDetails.FirstTo, ptsPlayer1, ptsPlayer2);
            }
        }

        protected virtual void Umpire_GoodReturn(IPlayer player)
        {
            playerControllers.PassEvent(new UmpireSaysGoodReturn());
        }

        protected virtual void Umpire_GoodService(IPlayer player)
        {
            // The broker hears of the good service before the players, and the camera retreat
            // starts last.
            eventBroker.GoodService();
            playerControllers.PassEvent(new UmpireSaysGoodService());
            cameraBallRetreat.Go();
        }

        protected virtual void Umpire_LetService(IPlayer player)
        {
            overlayMessages.Let();
            playerControllers.PassEvent(new UmpireSaysLetService());
            // Play continues 2 s after a let, through the timers group.
            TellTheUmpire(new ReadyToContinue(), 2f);
            Sfx.Effects.LetServe().Play();
        }

        protected virtual void Umpire_MatchPoint(IPlayer player)
        {
            notifications.Record.MatchPoint();

            // Any player other than player 1 gets the player 2 match point message.
            if (player == playerControllers[1].Player)
            {
                overlayMessages.MatchPointForPlayer1();
            }
            else
            {
                overlayMessages.MatchPointForPlayer2();
            }

            Sfx.Effects.DramaticMoment().Play();
        }

        protected virtual void Umpire_MatchWon(IPlayer player)
        {
            if (player == playerControllers[1].Player)
            {
                Sfx.Effects.MatchWin().Play();
            }
            else
            {
                Sfx.Effects.MatchLose().Play();
            }
        }

        /// <summary>
        /// Unlike Umpire_ChangeEnds, this also shows a message and clears the screen before the
        /// ends change. EndsHaveChanged is what restores the screen. The ends change 2 s later, as
        /// between points, so the tidy-up's 0.8 s ball.Disable comes before the next serve.
        /// </summary>
        protected virtual void Umpire_MidGameEndChange()
        {
            // The ball is disabled at once, while the table scorer's end change and ChangeSides
            // wait for OnChangeEnds.
            ball.Disable();
            overlayMessages.ChangeEnds();
            notifications.Record.ChangeEnds();
            OnClearScreen();
            // Uses the timers group, so a pause within the 2 s also delays the change.
            timers.Wait(2f, OnChangeEnds);
        }

        protected virtual void Umpire_OfferReplay()
        {
        }

        protected virtual void Umpire_Player1Served()
        {
        }

        protected virtual void Umpire_Player2Served()
        {
        }

        protected virtual void Umpire_Player1ToServe()
        {
            overlayScorer.Player1ToServe();
        }

        protected virtual void Umpire_Player2ToServe()
        {
            overlayScorer.Player2ToServe();
        }

        protected virtual void Umpire_Player1WonPoint()
        {
            // Point sounds are from player 1's side: player 1's point plays the win sound and
            // player 2's plays the lose sound.
            Sfx.Effects.PointWin().Play();
        }

        protected virtual void Umpire_Player2WonPoint()
        {
            Sfx.Effects.PointLose().Play();
        }

        protected virtual void Umpire_PointComplete()
        {
            eventBroker.PointComplete();
            playerControllers.PassEvent(new UmpireSaysPointComplete());
            contactMarker.PointComplete();

            if (matchDetails.TrackTrophies)
            {
                // Trophies receive the running point totals after each point, then a rally
                // completion.
                var s = umpire.ScoreCard;
                TTT.Models.Trophies.Record.PointComplete(s.P1.Points, s.P2.Points);
                TTT.Models.Trophies.Record.RallyComplete();
            }
        }

        protected virtual void Umpire_PrepareForNextPoint()
        {
            // After 2 s the notifications and the out-of-bounds detector are reset before the
            // umpire is told to continue, so the next point starts from clean state.
            timers.Wait(2f, () =>
            {
                notifications.Reset();
                ballNoBounceOutOfBoundsDetector.Reset();
                TellTheUmpire(new ReadyToContinue());
            });
        }

        protected virtual void Umpire_PrepareToStartTheMatchGetReady()
        {
            // Gives 1 s before the first point continues.
            timers.Wait(1f, () =>
            {
                TellTheUmpire(new ReadyToContinue());
            });
        }

        /// <summary>
        /// A replay reuses UmpireSaysPointComplete for the players and continues at once, with no
        /// delay, unlike the 2 s after a let.
        /// </summary>
        protected virtual void Umpire_ReplayPoint()
        {
            eventBroker.ReplayPoint();
            ball.ResetData();
            ball.Disable();
            playerControllers.PassEvent(new UmpireSaysPointComplete());
            overlayMessages.ReplayPoint();
            TellTheUmpire(new ReadyToContinue());
        }

        protected virtual void Umpire_ServeWhenReady(IPlayer player)
        {
            // The camera retreat is stopped and reset before the serve so it starts from rest for
            // the new rally.
            cameraBallRetreat.StopAndReset();

            playerControllers.PassEvent(new UmpireSaysServeWhenReady(), server, new OpponentIsServing());
            // Any overlay messages still showing are cleared 1.3 s into the serve.
            timers.Wait(1.3f, overlayMessages.EnsureNoVisibleInstances);
            contactMarker.Serving();
        }

        protected virtual void Umpire_SuddenDeath()
        {
            notifications.Record.SuddenDeath();
            overlayMessages.SuddenDeath();
            // Sudden death and tie-break messages get 3 s before play continues.
            TellTheUmpire(new ReadyToContinue(), 3f);
            Sfx.Effects.DramaticMoment().Play();
        }

        protected virtual void Umpire_TellPlayer1ToReceive()
        {
            overlayMessages.YouReceive();
        }

        protected virtual void Umpire_TellPlayer1ToServe()
        {
            overlayMessages.YourServe();
        }

        protected virtual void Umpire_TieBreak()
        {
            notifications.Record.TieBreak();
            overlayMessages.TieBreak();
            TellTheUmpire(new ReadyToContinue(), 3f);
        }

        protected virtual void Umpire_TidyUpAfterPoint()
        {
            // Ball data and draw order reset at once. The memory clean follows at 0.3 s and the
            // ball is disabled at 0.8 s, both on delays.
            ball.ResetData();
            ballDrawOrderAdapter.Reset();
            memoryCleaner.FullCleanIn(0.3f);
            timers.Wait(0.8f, () => ball.Disable());
        }

        protected virtual void Umpire_UpdateScorers()
        {
            // One snapshot of the score card feeds both scorers, so they show the same numbers.
            var u = new SimpleScoreCard(umpire.ScoreCard);
            tableScorer.Update(u);
            overlayScorer.Update(u);
        }
    }
}
