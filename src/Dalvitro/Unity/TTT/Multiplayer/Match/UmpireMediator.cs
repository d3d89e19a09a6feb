/*
 * Sits between two player controllers and an Umpire. Ball hits and collisions, reported by the
 * controllers or through public calls, become umpire events, partly through an EventBroker, and
 * are fed to Umpire.Observe. The umpire answers through the UmpireSays_ handlers. These pass
 * matching events to the controllers, raise this class's own events for outside listeners, and
 * forward to an UmpireEventAdapter that broadcasts to the network. The mediator keeps its own copy
 * of the current server for routing serve prompts: it starts as player 1 and is updated on
 * ChangeServer.
 */
#region

using System;

using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.PointRules.Events;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

#endregion

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    /// <summary>
    ///     This class is intended to act as a mediator between two player controllers.
    /// </summary>
    public class UmpireMediator : IDisposable
    {
        #region Fields

        private readonly UmpireEventAdapter eventAdapter;
        /// <summary>
        /// Translates collisions and hits into umpire events, reading the umpire's current server
        /// and hitter through the delegates given in the constructor.
        /// </summary>
        private readonly EventBroker eventBroker;
        private readonly PlayerControllers playerControllers;
        private readonly Umpire umpire;

#pragma warning disable 420
        /// <summary>
        /// The backing delegates for the public events start as empty lambdas, so they can be
        /// invoked without null checks even when nobody has subscribed.
        /// </summary>
        private Action<IPlayer, IBat> ballHitBy = (a, b) => { };
        private Action ballHitByPlayer1 = () => { };
        private Action<IPlayer> displayNotificationsFor = (a) => { };
        private Action gamePoint = () => { };
        private Action goodService = () => { };
        private Action matchPoint = () => { };
        private Action pointComplete = () => { };
        private Action replayPoint = () => { };
        private Action suddenDeath = () => { };
        private Action tidyUpAfterPoint = () => { };
        private Action tieBreak = () => { };
#pragma warning restore 420

        /// <summary>
        /// Player who receives the serve prompt in ServeWhenReady; starts as player 1 and is
        /// replaced in UmpireSays_ChangeServer.
        /// </summary>
        private IPlayer server;

        #endregion

        #region Construction

        public UmpireMediator(
            Byte firstTo,
            Byte bestOf,
            IPlayerController p1Controller,
            IPlayerController p2Controller)
        {
            IPlayer p1 = p1Controller.Player;
            IPlayer p2 = p2Controller.Player;

            // Player 1 serves first; the umpire is told the same through SetServer below.
            this.server = p1;

            this.eventAdapter = new UmpireEventAdapter();
            this.umpire = new Umpire(firstTo, bestOf);

            this.playerControllers = new PlayerControllers(p1Controller, p2Controller);

            // Each controller gets two BallHit handlers. The per-player one, added first,
            // broadcasts the hit over the network; then OnBallHitBy informs listeners and the
            // umpire.
            this.playerControllers[1].BallHit += b => this.OnBallHitByPlayer1();
            this.playerControllers[1].BallHit += b => this.OnBallHitBy(this.playerControllers[1].Player);

            this.playerControllers[2].BallHit += b => this.OnBallHitByPlayer2();
            this.playerControllers[2].BallHit += b => this.OnBallHitBy(this.playerControllers[2].Player);

            this.umpire.MeetThePlayers(p1, p2);
            this.umpire.SetServer(this.server);
            this.umpire.BadService += this.UmpireSays_BadService;
            this.umpire.ChangeServer += this.UmpireSays_ChangeServer;
            this.umpire.DisplayGameSummaryFor += p => this.eventAdapter.DisplayGameSummaryFor(p);
            // The lambda reads umpire.ScoreCard when the callback fires, so the adapter gets the
            // score card as it stands at that moment.
            this.umpire.DisplayMatchSummary += () => this.eventAdapter.DisplayMatchSummary(this.umpire.ScoreCard);
            this.umpire.DisplayNotificationFor += this.UmpireSays_DisplayNotificationsFor;
            this.umpire.DisplayScoreFor += p => this.eventAdapter.DisplayScoreFor(p);
            this.umpire.GamePoint += this.UmpireSays_GamePoint;
            this.umpire.GoodReturn += this.UmpireSays_GoodReturn;
            this.umpire.GoodService += this.UmpireSays_GoodService;
            this.umpire.LetService += this.UmpireSays_LetService;
            this.umpire.MatchPoint += this.UmpireSays_MatchPoint;
            this.umpire.Player1ToServe += this.eventAdapter.Player1ToServe;
            this.umpire.Player2ToServe += this.eventAdapter.Player2ToServe;
            this.umpire.PointComplete += this.UmpireSays_PointComplete;
            this.umpire.PrepareForNextPoint += this.UmpireSays_PrepareForNextPoint;
            this.umpire.ReplayPoint += this.UmpireSays_ReplayPoint;
            this.umpire.SuddenDeath += this.UmpireSays_SuddenDeath;
            this.umpire.TidyUpAfterPoint += this.UmpireSays_TidyUpAfterPoint;
            this.umpire.TieBreak += this.UmpireSays_TieBreak;
            this.umpire.UpdateScorers += () => this.eventAdapter.UpdateScorers(this.umpire.ScoreCard);

            // Server and hitter are passed as delegates rather than values, so the broker sees
            // whichever player the umpire holds at the time of each call.
            this.eventBroker = new EventBroker(p1, p2, () => this.umpire.Server, () => this.umpire.Hitter);
        }

        #endregion

        #region Events

        public event Action<IPlayer, IBat> BallHitBy
                {
            add { this.ballHitBy += value; }
            remove { this.ballHitBy -= value; }
        }

        public event Action BallHitByPlayer1
                {
            add { this.ballHitByPlayer1 += value; }
            remove { this.ballHitByPlayer1 -= value; }
        }

        public event Action<IPlayer> DisplayNotificationsFor
                {
            add { this.displayNotificationsFor += value; }
            remove { this.displayNotificationsFor -= value; }
        }

        public event Action GamePoint
                {
            add { this.gamePoint += value; }
            remove { this.gamePoint -= value; }
        }

        public event Action GoodService
                {
            add { this.goodService += value; }
            remove { this.goodService -= value; }
        }

        public event Action MatchPoint
                {
            add { this.matchPoint += value; }
            remove { this.matchPoint -= value; }
        }

        public event Action PointComplete
                {
            add { this.pointComplete += value; }
            remove { this.pointComplete -= value; }
        }

        public event Action ReplayPoint
                {
            add { this.replayPoint += value; }
            remove { this.replayPoint -= value; }
        }

        public event Action SuddenDeath
                {
            add { this.suddenDeath += value; }
            remove { this.suddenDeath -= value; }
        }

        public event Action TidyUpAfterPoint
                {
            add { this.tidyUpAfterPoint += value; }
            remove { this.tidyUpAfterPoint -= value; }
        }

        public event Action TieBreak
                {
            add { this.tieBreak += value; }
            remove { this.tieBreak -= value; }
        }

        #endregion

        #region Publics

        public void BallCrossedTheNet()
        {
            this.playerControllers.PassEvent(new BallCrossesTheNet());
        }

        /// <summary>
        /// The broker decides which umpire event a collision with the given object stands for.
        /// </summary>
        public void BallHitEnvironment(CollidableObjects something)
        {
            this.TellTheUmpire(this.eventBroker.ColliderHit(something));
        }

        public void BallHitNet()
        {
            this.TellTheUmpire(new BallHitsTheNet());
        }

        public void Dispose()
        {
            this.eventAdapter.DisposeIfNotNull();
        }

        public void Pause()
        {
            // Controllers are paused before the umpire learns of the pause; Resume keeps the same
            // order.
            this.playerControllers.Pause();
            this.TellTheUmpire(new MatchPaused());
        }

        public void ReadyForNewGame()
        {
            // A new game takes two umpire events in this order: first confirm the game summary was
            // shown, then signal readiness. The readiness event alone is also what
            // ReadyForNextPoint and ReadyToStartTheMatch send.
            this.TellTheUmpire(new GameSummaryHasBeenDisplayed());
            this.TellTheUmpire(new ReadyToContinue());
        }

        public void ReadyForNextPoint()
        {
            this.TellTheUmpire(new ReadyToContinue());
        }

        public void ReadyToStartTheMatch()
        {
            this.TellTheUmpire(new ReadyToContinue());
        }

        public void Resume()
        {
            this.playerControllers.Resume();
            this.TellTheUmpire(new MatchResumed());
        }

        public void ResumeVisual()
        {
            // Resumes only the controllers' visuals; unlike Resume, the umpire is not told.
            this.playerControllers.ResumeVisual();
        }

        public void ServeWhenReady()
        {
            // Prompts the player held in the server field to serve, with OpponentIsServing as the
            // accompanying event. PlayerControllers.PassEvent decides which controller receives
            // which event.
            this.playerControllers.PassEvent(new UmpireSaysServeWhenReady(), this.server, new OpponentIsServing());
        }

        public void SetBall(Ball ball)
        {
            this.playerControllers.SetBall(ball);
        }

        public void StartTheMatch()
        {
            this.umpire.StartTheMatch();
        }

        #endregion

        #region Privates

        private void OnBallHitBy(IPlayer player)
        {
            // Looks up the bat by player, so the same handler serves both controllers.
            IBat bat = this.playerControllers[player].Bat;

            // Outside listeners hear of the hit before the umpire does. The broker then maps the
            // hit to an umpire event, and OpponentHitsTheBall is passed to the controllers
            // together with the hitting player.
            this.ballHitBy(player, bat);

            IUmpireEvent umpireEvent = this.eventBroker.BallHitBy(player);

            this.TellTheUmpire(umpireEvent);
            this.playerControllers.PassEvent(new OpponentHitsTheBall(), player);
        }

        private void OnBallHitByPlayer1()
        {
            this.eventAdapter.BallHitByPlayer1();

            this.ballHitByPlayer1();
        }

        private void OnBallHitByPlayer2()
        {
            this.eventAdapter.BallHitByPlayer2();
        }

        /// <summary>
        /// Single entry point into Umpire.Observe; the umpire answers through the UmpireSays_
        /// handlers wired in the constructor.
        /// </summary>
        private void TellTheUmpire(IUmpireEvent eventToFire)
        {
            this.umpire.Observe(eventToFire);
        }

        private void UmpireSays_BadService(IPlayer player)
        {
            this.playerControllers.PassEvent(new UmpireSaysBadService());
        }

        private void UmpireSays_ChangeServer(IPlayer newServer)
        {
            // The outgoing server's controller is told the opponent now serves before the field is
            // overwritten. Swapping the two lines would send the event to the new server instead.
            this.playerControllers[this.server].Handle(new OpponentIsServing());
            this.server = newServer;
        }

        private void UmpireSays_DisplayNotificationsFor(IPlayer pointWinner)
        {
            this.displayNotificationsFor(pointWinner);
        }

        private void UmpireSays_GamePoint(IPlayer player)
        {
            // Local GamePoint listeners run before the network broadcast; MatchPoint, SuddenDeath
            // and TieBreak follow the same order.
            this.gamePoint();
            this.eventAdapter.GamePoint();
        }

        private void UmpireSays_GoodReturn(IPlayer player)
        {
            this.playerControllers.PassEvent(new UmpireSaysGoodReturn());
        }

        private void UmpireSays_GoodService(IPlayer player)
        {
            // Order is broker first, then the controllers, then outside GoodService listeners.
            this.eventBroker.GoodService();
            this.playerControllers.PassEvent(new UmpireSaysGoodService());
            this.goodService();
        }

        private void UmpireSays_LetService(IPlayer player)
        {
            this.eventAdapter.LetService();

            this.playerControllers.PassEvent(new UmpireSaysLetService());
        }

        private void UmpireSays_MatchPoint(IPlayer player)
        {
            this.matchPoint();
            this.eventAdapter.MatchPoint();
        }

        private void UmpireSays_PointComplete()
        {
            // The network broadcast goes first, then the broker is told, then the controllers and
            // finally the PointComplete listeners.
            this.eventAdapter.PointComplete();
            this.eventBroker.PointComplete();

            this.playerControllers.PassEvent(new UmpireSaysPointComplete());

            this.pointComplete();
        }

        private void UmpireSays_PrepareForNextPoint()
        {
        }

        private void UmpireSays_ReplayPoint()
        {
            M.Log("Replay Point!!!");
            this.eventAdapter.ReplayPoint();
            this.eventBroker.ReplayPoint();

            // A replayed point sends the controllers the same UmpireSaysPointComplete as a
            // finished point; only the broadcast, the broker call and the raised event differ.
            this.playerControllers.PassEvent(new UmpireSaysPointComplete());

            this.replayPoint();
        }

        private void UmpireSays_SuddenDeath()
        {
            this.suddenDeath();
            this.eventAdapter.SuddenDeath();
        }

        private void UmpireSays_TidyUpAfterPoint()
        {
            this.tidyUpAfterPoint();
        }

        private void UmpireSays_TieBreak()
        {
            this.tieBreak();
            this.eventAdapter.TieBreak();
        }

        #endregion
    }
}
