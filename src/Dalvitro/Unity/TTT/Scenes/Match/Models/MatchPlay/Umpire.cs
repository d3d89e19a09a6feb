/*
 * Runs one match: it wires a player tracker, a scorer, an end tracker and a service notifier
 * together, routes umpire events into a state machine, and republishes what happens as
 * announcement events. Callers introduce the players with MeetThePlayers, may pick the first
 * server with SetServer, and then call StartTheMatch; a saved match is resumed with Recover
 * instead. Outside events reach the current state through Observe. Scorer results that change the
 * flow of play come back through the state machine as events, while game-point and match-point
 * alerts go straight to listeners. The private On* handlers raise the announcements, some after
 * updating the tracker or scorer first.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay
{
    using DTO;
    using Notifications;
    using States;
    using Lanrimex.Core.Diagnostics;
    using System;

    [Logger(LogLevels.Debug, "/logs/umpire.log", false)]
    [Logger(LogLevels.Debug, "/logs/umpireAllInOne.log", false)]
    [Logger(LogLevels.Debug, "/logs/umpireAllInOne.log", false, "[Umpire]")]     
    public partial class Umpire
    {
        /// <summary>
        /// Built with the same format as the score card, restored by Recover, and written into
        /// every saved game state.
        /// </summary>
        readonly EndTracker     endTracker;
        /// <summary>
        /// Holds who serves, receives, hits and last hit the ball; the public player properties
        /// read it live, and its ChangeServer event is handled in PlayerTracker_ChangeServer.
        /// </summary>
        readonly PlayerTracker  playerTracker;
        /// <summary>
        /// Its events are subscribed in ConfigureScorer; it only gets a score card once
        /// StartTheMatch or Recover passes one in.
        /// </summary>
        readonly Scorer         scorer;
        /// <summary>
        /// Its four events are forwarded to the Player1Served, Player2Served, Player1ToServe and
        /// Player2ToServe announcements.
        /// </summary>
        readonly ServiceNotifier serviceNotifier;
        
        /// <summary>
        /// Each state is created once in ConfigureStateMachine and kept for the life of the umpire;
        /// Recover compares saved names against their Name, and SaveGameState compares the current
        /// state against them by reference.
        /// </summary>
        IState  gameWonState,
                gameWonAfterRecoveryState,
                letServiceState,
                matchWonState, 
                matchWonAfterRecoveryState, 
                midGameEndChangeState,
                pointCompleteState, 
                pointCompleteAfterRecoveryState,
                preparingForNewGameState, 
                replayPointState,
                suddenDeathState,
                tieBreakState,
                waitingToStartTheMatchState, 
                pointInProgressState;

        /// <summary>
        /// Set by StartTheMatch or Recover. It stops SetServer and a second start, and stops saving
        /// before the match begins.
        /// </summary>
        bool        matchStarted   = false;
        /// <summary>
        /// Starts in the waiting-to-start state; StartTheMatch calls Reset on it and Recover jumps
        /// straight to a recovery state.
        /// </summary>
        StateMachine stateMachine;
        /// <summary>
        /// Not readonly because Recover swaps in a rebuilt card; anyone who kept the IScoreCard
        /// from the ScoreCard property before that still holds the earlier object.
        /// </summary>
        ScoreCard    scoreCard;

        /// <summary>
        /// firstTo and bestOf go to the score card, the scorer and the end tracker, so all three
        /// use the same format.
        /// </summary>
        public Umpire(int firstTo, int bestOf)
        {
            // The helpers are created before any handler is attached, so the subscriptions below
            // never meet a null field.
            serviceNotifier = new ServiceNotifier();
            playerTracker   = new PlayerTracker();
            // The card, the scorer and the end tracker all receive the same firstTo and bestOf
            // values.
            scoreCard       = new ScoreCard(firstTo, bestOf);
            scorer          = new Scorer(firstTo, bestOf);
            endTracker      = new EndTracker(firstTo, bestOf);

            // A server change from the tracker both raises the ChangeServer announcement and is
            // passed to the state machine.
            playerTracker.ChangeServer += PlayerTracker_ChangeServer;

            // Service notifications are relayed through the On* handlers, so each one reaches the
            // logger first and then any subscribers.
            serviceNotifier.Player1Served  += OnPlayer1Served;
            serviceNotifier.Player2Served  += OnPlayer2Served;
            serviceNotifier.Player1ToServe += OnPlayer1ToServe;
            serviceNotifier.Player2ToServe += OnPlayer2ToServe;
            
            // The scorer is configured before the state machine exists. Its handlers read
            // stateMachine only when they run, so the order is fine.
            ConfigureScorer();
            ConfigureStateMachine();
        }

        public IPlayer BallLastHitBy { get { return playerTracker.LastHitBy; } }
        public IPlayer Hitter        { get { return playerTracker.Hitter;    } }
        public IPlayer Receiver      { get { return playerTracker.Receiver;  } }
        /// <summary>
        /// Returns whichever card is current, which is the restored one after Recover.
        /// </summary>
        public IScoreCard ScoreCard  { get { return scoreCard;               } }
        public IPlayer    Server     { get { return playerTracker.Server;    } }

        public void MeetThePlayers(IPlayer player1, IPlayer player2)
        {
            // The same two players go to the scorer, the tracker and the notifier, so all three
            // agree on who player 1 and player 2 are.
            scorer.MeetThePlayers(player1, player2);
            playerTracker.MeetThePlayers(player1, player2);
            serviceNotifier.SetPlayers(player1, player2);
        }

        public void Observe(PointRules.Events.IUmpireEvent @event)
        {
            // The event goes to the current state, which decides what to do with it;
            // PlayerTracker_ChangeServer also goes through here.
            stateMachine.ReceiveEvent(@event);
        }

        /// <summary>
        /// Restores a saved match. The score card is rebuilt first so that the scorer starts on the
        /// restored card.
        /// </summary>
        public void Recover(UmpireGameState state)
        {
            // Recover does not test this flag, so it also runs on a match already in progress.
            // Once the flag is set, SetServer and StartTheMatch throw and SaveGameState produces
            // data.
            matchStarted = true;
            // This replaces the card passed to the scorer at construction. The end tracker reads
            // scoreCard, so it then sees the restored score.
            scoreCard = new ScoreCard(state.ScoreCard);
            // The scorer starts on the restored card instead of the one made in the constructor,
            // so scoring carries on from the saved score.
            scorer.StartTheMatch(scoreCard);
            // Each tracker reloads its own part of the snapshot; neither depends on the state
            // machine, which is set last.
            endTracker.Recover(state.EndTracker);
            playerTracker.Recover(state.PlayerTracker);

            // A saved live state or a saved recovery state maps to the same recovery state, so
            // saving again after a restore still works.
            if (state.CurrentState == gameWonState.Name || state.CurrentState == gameWonAfterRecoveryState.Name)
                stateMachine.GoDirectToState(gameWonAfterRecoveryState);
            else if (state.CurrentState == matchWonState.Name || state.CurrentState == matchWonAfterRecoveryState.Name)
                stateMachine.GoDirectToState(matchWonAfterRecoveryState);
            else
                stateMachine.GoDirectToState(pointCompleteAfterRecoveryState);
        }

        /// <summary>
        /// Returns null before the match starts. Callers must treat null as nothing to save.
        /// </summary>
        public UmpireGameState SaveGameState()
        {
            // Before StartTheMatch or Recover there is nothing worth saving.
            if (!matchStarted)
                return null;

            // Every state the machine holds is an UmpireState, so this cast holds.
            UmpireState currentState = (UmpireState) stateMachine.CurrentState;

            // The state is saved by name. For example, after a restore into the match-won recovery
            // state, a save gives that state's name with IsMatchWon true, and Recover maps it back
            // to the same state.
            return new UmpireGameState
            {
                EndTracker   = endTracker.SaveGameState(),
                PlayerTracker = playerTracker.SaveGameState(),
                ScoreCard    = scoreCard.SaveGameState(),
                CurrentState = currentState.Name,
                IsMatchWon   = currentState == matchWonState || currentState == matchWonAfterRecoveryState
            };
        }

        /// <summary>
        /// The initial server can be set only before StartTheMatch.
        /// </summary>
        public void SetServer(IPlayer player)
        {
            // Recover sets the same flag, so this also throws after a restore.
            if (matchStarted)
                throw new InvalidOperationException("You can't set the server - the match is in progress!");

            // The tracker keeps this player and starts from it when StartTheMatch calls its
            // StartTheMatch.
            playerTracker.SetInitialServer(player);
        }

        public void StartTheMatch()
        {
            // A second call would hand the scorer a card again and reset the state machine
            // mid-match, so it is refused.
            if (matchStarted)
                throw new InvalidOperationException("You can't start the match - it's already in progress!");

            // The flag is set before the helpers start, so a save made while they start already
            // returns data.
            matchStarted = true;

            // The scorer gets the card made in the constructor. Recover replaces that card later.
            scorer.StartTheMatch(scoreCard);
            // The tracker starts after the scorer has its card, and the state machine is reset
            // last, once both are ready.
            playerTracker.StartTheMatch();
            // The state machine is reset only after the scorer and tracker have started.
            stateMachine.Reset();
        }

        #region Events

        /// <summary>
        /// Each announcement field starts with a logging delegate, so invoking it never meets a
        /// null, and subscribers are added after the logging.
        /// </summary>
        static void LogEvent(string eventName, IPlayer player = null)
        {
            // With no player only the event name is logged; otherwise the player's LongName is
            // added after a dash.
            if (player == null)
                M.Log4Type<Umpire>().Info(eventName);
            else
                M.Log4Type<Umpire>().Info("{0} - {1}", eventName, player.LongName);
        }

        /// <summary>
        /// Every announcement field starts out holding a logging delegate. The event accessors
        /// below add and remove subscribers on these fields, so on each invocation the log line is
        /// written first and subscribers then run in the order they were added.
        /// </summary>
        GeneralAnnouncement displayMatchSummaryForRecovery = () => LogEvent("DisplayMatchSummaryForRecovery");
        PlayerAnnouncement  matchPoint                     = p => LogEvent("MatchPoint", p);
        PlayerAnnouncement  badService                     = p => LogEvent("BadService", p);
        GeneralAnnouncement changeEnds                     = () => LogEvent("ChangeEnds");
        PlayerAnnouncement  changeServer                   = p => LogEvent("ChangeServer", p);
        GeneralAnnouncement displayGameSummary             = () => LogEvent("DisplayGameSummary");
        PlayerAnnouncement  displayGameSummaryFor          = p => LogEvent("DisplayGameSummaryFor", p);
        GeneralAnnouncement displayMatchSummary            = () => LogEvent("DisplayMatchSummary");
        /// <summary>
        /// These two handlers log without the player, unlike the other player announcements.
        /// </summary>
        PlayerAnnouncement  displayNotificationFor         = p => LogEvent("DisplayNotificationFor");
        PlayerAnnouncement  displayScoreFor                = p => LogEvent("DisplayScoreFor");
        GeneralAnnouncement displayServiceOver             = () => LogEvent("DisplayServiceOver");
        PlayerAnnouncement  foul                           = p => LogEvent("Foul", p);
        GeneralAnnouncement gameComplete                   = () => LogEvent("GameComplete");
        PlayerAnnouncement  gamePoint                      = p => LogEvent("GamePoint", p);
        PlayerAnnouncement  gameWon                        = p => LogEvent("GameWon", p);
        GeneralAnnouncement prepareToStartTheMatch         = () => LogEvent("GetReady");
        PlayerAnnouncement  goodReturn                     = p => LogEvent("GoodReturn", p);
        PlayerAnnouncement  goodService                    = p => LogEvent("GoodService", p);
        PlayerAnnouncement  letService                     = p => LogEvent("LetService", p);
        PlayerAnnouncement  matchWon                       = p => LogEvent("MatchWon", p);
        GeneralAnnouncement midGameEndChange               = () => LogEvent("MidGameEndChange");
        GeneralAnnouncement offerReplay                    = () => LogEvent("OfferReplay");
        GeneralAnnouncement player1Served                  = () => LogEvent("Player1Served");
        GeneralAnnouncement player2Served                  = () => LogEvent("Player2Served");
        GeneralAnnouncement player1ToServe                 = () => LogEvent("Player1ToServe");
        GeneralAnnouncement player2ToServe                 = () => LogEvent("Player2ToServe");
        GeneralAnnouncement player1WonPoint                = () => LogEvent("Player1WonPoint");
        GeneralAnnouncement player2WonPoint                = () => LogEvent("Player2WonPoint");
        GeneralAnnouncement pointComplete                  = () => LogEvent("PointComplete");
        GeneralAnnouncement prepareForNextPoint            = () => LogEvent("PrepareForNextPoint");
        GeneralAnnouncement replayPoint                    = () => LogEvent("ReplayPoint");
        /// <summary>
        /// OnServeWhenReady passes the current server from the tracker to this field.
        /// </summary>
        PlayerAnnouncement serveWhenReady                  = p => LogEvent("ServeWhenReady", p);
        GeneralAnnouncement suddenDeath                    = () => LogEvent("SuddenDeath");
        GeneralAnnouncement tellPlayer1ToReceive           = () => LogEvent("TellPlayer1ToReceive");
        GeneralAnnouncement tellPlayer1ToServe             = () => LogEvent("TellPlayer1ToServe");
        GeneralAnnouncement tidyUpAfterPoint               = () => LogEvent("TidyUpAfterPoint");
        GeneralAnnouncement tieBreak                       = () => LogEvent("TieBreak");
        GeneralAnnouncement updateScorers                  = () => LogEvent("UpdateScorers");
        PlayerAnnouncement  winner                         = p => LogEvent("Winner", p);
        
        /// <summary>
        /// Each event reads and writes its private field directly instead of a compiler-made
        /// backing field. Removing a subscriber removes only that delegate, so the logger stays in
        /// place.
        /// </summary>
        public event PlayerAnnouncement BadService                     { add { badService                     += value; } remove { badService                     -= value; } }
        public event GeneralAnnouncement ChangeEnds                    { add { changeEnds                     += value; } remove { changeEnds                     -= value; } }
        public event PlayerAnnouncement ChangeServer                   { add { changeServer                   += value; } remove { changeServer                   -= value; } }
        public event GeneralAnnouncement DisplayGameSummary            { add { displayGameSummary             += value; } remove { displayGameSummary             -= value; } }
        public event PlayerAnnouncement DisplayGameSummaryFor          { add { displayGameSummaryFor          += value; } remove { displayGameSummaryFor          -= value; } }
        public event GeneralAnnouncement DisplayMatchSummary           { add { displayMatchSummary            += value; } remove { displayMatchSummary            -= value; } }
        public event GeneralAnnouncement DisplayMatchSummaryForRecovery{ add { displayMatchSummaryForRecovery += value; } remove { displayMatchSummaryForRecovery -= value; } }
        public event PlayerAnnouncement DisplayNotificationFor         { add { displayNotificationFor         += value; } remove { displayNotificationFor         -= value; } }
        public event PlayerAnnouncement DisplayScoreFor                { add { displayScoreFor                += value; } remove { displayScoreFor                -= value; } }
        public event GeneralAnnouncement DisplayServiceOver            { add { displayServiceOver             += value; } remove { displayServiceOver             -= value; } }
        public event PlayerAnnouncement Foul                           { add { foul                           += value; } remove { foul                           -= value; } }
        public event GeneralAnnouncement GameComplete                  { add { gameComplete                   += value; } remove { gameComplete                   -= value; } }
        public event PlayerAnnouncement GamePoint                      { add { gamePoint                      += value; } remove { gamePoint                      -= value; } }
        public event PlayerAnnouncement GameWon                        { add { gameWon                        += value; } remove { gameWon                        -= value; } }
        /// <summary>
        /// The event name differs from its field, prepareToStartTheMatch, and its log text says
        /// GetReady.
        /// </summary>
        public event GeneralAnnouncement PrepareToStartTheMatchGetReady{ add { prepareToStartTheMatch         += value; } remove { prepareToStartTheMatch         -= value; } }
        public event PlayerAnnouncement GoodReturn                     { add { goodReturn                     += value; } remove { goodReturn                     -= value; } }
        public event PlayerAnnouncement GoodService                    { add { goodService                    += value; } remove { goodService                    -= value; } }
        public event PlayerAnnouncement LetService                     { add { letService                     += value; } remove { letService                     -= value; } }
        public event PlayerAnnouncement MatchPoint                     { add { matchPoint                     += value; } remove { matchPoint                     -= value; } }
        public event PlayerAnnouncement MatchWon                       { add { matchWon                       += value; } remove { matchWon                       -= value; } }
        public event GeneralAnnouncement MidGameEndChange              { add { midGameEndChange               += value; } remove { midGameEndChange               -= value; } }
        public event GeneralAnnouncement OfferReplay                   { add { offerReplay                    += value; } remove { offerReplay                    -= value; } }
        /// <summary>
        /// These four are raised only from the service notifier's callbacks wired in the
        /// constructor.
        /// </summary>
        public event GeneralAnnouncement Player1Served                 { add { player1Served                  += value; } remove { player1Served                  -= value; } }
        public event GeneralAnnouncement Player2Served                 { add { player2Served                  += value; } remove { player2Served                  -= value; } }
        public event GeneralAnnouncement Player1ToServe                { add { player1ToServe                 += value; } remove { player1ToServe                 -= value; } }
        public event GeneralAnnouncement Player2ToServe                { add { player2ToServe                 += value; } remove { player2ToServe                 -= value; } }
        /// <summary>
        /// Player1WonPoint and Player2WonPoint are raised by OnWinner, depending on which player
        /// hit the winner.
        /// </summary>
        public event GeneralAnnouncement Player1WonPoint               { add { player1WonPoint                += value; } remove { player1WonPoint                -= value; } }
        public event GeneralAnnouncement Player2WonPoint               { add { player2WonPoint                += value; } remove { player2WonPoint                -= value; } }
        public event GeneralAnnouncement PointComplete                 { add { pointComplete                  += value; } remove { pointComplete                  -= value; } }
        public event GeneralAnnouncement PrepareForNextPoint           { add { prepareForNextPoint            += value; } remove { prepareForNextPoint            -= value; } }
        public event GeneralAnnouncement ReplayPoint                   { add { replayPoint                    += value; } remove { replayPoint                    -= value; } }
        public event PlayerAnnouncement ServeWhenReady                 { add { serveWhenReady                 += value; } remove { serveWhenReady                 -= value; } }
        public event GeneralAnnouncement SuddenDeath                   { add { suddenDeath                    += value; } remove { suddenDeath                    -= value; } }
        public event GeneralAnnouncement TellPlayer1ToReceive          { add { tellPlayer1ToReceive           += value; } remove { tellPlayer1ToReceive           -= value; } }
        public event GeneralAnnouncement TellPlayer1ToServe            { add { tellPlayer1ToServe             += value; } remove { tellPlayer1ToServe             -= value; } }
        public event GeneralAnnouncement TidyUpAfterPoint              { add { tidyUpAfterPoint               += value; } remove { tidyUpAfterPoint               -= value; } }
        public event GeneralAnnouncement TieBreak                      { add { tieBreak                       += value; } remove { tieBreak                       -= value; } }
        public event GeneralAnnouncement UpdateScorers                 { add { updateScorers                  += value; } remove { updateScorers                  -= value; } }
        public event PlayerAnnouncement Winner                         { add { winner                         += value; } remove { winner                         -= value; } }

        #endregion

        void ConfigureScorer()
        {
            // Game-point and match-point alerts go straight to listeners. Results that change
            // state go through the state machine as events.
            scorer.GamePoint    += p => gamePoint.Invoke(p);
            // GameIsWon and MatchIsWon come from the Events namespace, while point, sudden-death
            // and tie-break events come from PointRules.Events; each lambda builds a new event
            // object for every call.
            scorer.GameWon      += p => stateMachine.ReceiveEvent(new Events.GameIsWon(p));
            // Match point, like game point, goes to listeners without touching the state machine.
            scorer.MatchPoint   += p => matchPoint.Invoke(p);
            scorer.MatchWon     += p => stateMachine.ReceiveEvent(new Events.MatchIsWon(p));
            // A won point goes to the state machine, so the current state decides what follows it.
            scorer.PointWon     += p => stateMachine.ReceiveEvent(new PointRules.Events.PointWon(p));
            scorer.SuddenDeath  += p => stateMachine.ReceiveEvent(new PointRules.Events.SuddenDeath(p));
            // OnTieBreak is what moves the tracker to tie-break service, not this subscription.
            scorer.TieBreak     += p => stateMachine.ReceiveEvent(new PointRules.Events.TieBreak(p));
        }

        void ConfigureStateMachine()
        {
            // Every state receives this umpire, which lets it call the umpire's members.
            gameWonState                        = new GameWonState(this);
            gameWonAfterRecoveryState           = new GameWonAfterRecoveryState(this);
            letServiceState                     = new LetServiceState(this);
            matchWonState                       = new MatchWonState(this);
            matchWonAfterRecoveryState          = new MatchWonAfterRecoveryState(this);
            midGameEndChangeState               = new MidGameEndChangeState(this);
            pointCompleteState                  = new PointCompleteState(this);
            pointCompleteAfterRecoveryState     = new PointCompleteAfterRecoveryState(this);
            pointInProgressState                = new PointInProgress(this);
            preparingForNewGameState            = new PreparingForNewGameState(this);
            replayPointState                    = new ReplayPointState(this);
            suddenDeathState                    = new SuddenDeathState(this);
            tieBreakState                       = new TieBreakState(this);
            waitingToStartTheMatchState         = new WaitingToStartTheMatchState(this);
            // The machine is created last, once every state object exists, and starts in the
            // waiting-to-start state.
            stateMachine                        = new StateMachine(waitingToStartTheMatchState);
        }

        /// <summary>
        /// The tracker changes the server during PointComplete. The ChangeServer event then reaches
        /// the current state, which shows the service-over display.
        /// </summary>
        void PlayerTracker_ChangeServer(IPlayer p)
        {
            // Listeners hear about the new server before the current state receives the
            // ChangeServer event.
            OnChangeServer(p);
            Observe(new PointRules.Events.ChangeServer());
        }

        /// <summary>
        /// The announcement goes out before the scorer records the fault, so listeners see the
        /// score from before the fault.
        /// </summary>
        void OnBadService(IPlayer player)
        {
            // Called for a fault on the serve.
            badService(player);
            scorer.BadService(player);
            // The notifier is told a serve happened whether it was good or bad, and only after the
            // scorer has recorded it.
            serviceNotifier.Served(player);
        }

        void OnBallHit(IPlayer player)
        {
            // The tracker records the hit before the scorer hears of it, so any handler run during
            // scorer.BallHit already sees the updated hitter.
            playerTracker.BallHit(player);
            scorer.BallHit(player);
        }

        /// <summary>
        /// These one-line handlers only raise their announcement. Each field holds at least its
        /// logger, so invoking it never meets a null.
        /// </summary>
        void OnChangeEnds()                         { changeEnds();                     }
        void OnChangeServer(IPlayer player)         { changeServer(player);             }
        void OnDisplayGameSummary()                 { displayGameSummary();             }
        void OnDisplayGameSummaryFor(IPlayer player){ displayGameSummaryFor(player);     }
        void OnDisplayMatchSummary()                { displayMatchSummary();            }
        void OnDisplayMatchSummaryForRecovery()     { displayMatchSummaryForRecovery(); }
        /// <summary>
        /// Raises the DisplayNotificationFor announcement for the given player.
        /// </summary>
        void OnDisplayNotification(IPlayer player)  { displayNotificationFor(player);   }
        void OnDisplayScoreFor(IPlayer player)      { displayScoreFor(player);          }
        void OnDisplayServiceOver()                 { displayServiceOver();             }

        void OnFoul(IPlayer player) 
        { 
            // Same order as OnBadService: listeners hear the foul before the scorer records it.
            foul(player); 
            scorer.FoulCommited(player);
        }

        void OnGameComplete()           { gameComplete();           }
        void OnGameWon(IPlayer player)  { gameWon(player);          }
        void OnGoodReturn(IPlayer player){ goodReturn(player);      }

        void OnGoodService(IPlayer player)
        {
            // Listeners hear of the good serve first, then the scorer, then the notifier.
            goodService(player);
            scorer.GoodService(player);
            serviceNotifier.Served(player);
        }

        /// <summary>
        /// Only the announcement goes out; the scorer and the notifier are not told about a let.
        /// </summary>
        void OnLetService(IPlayer player) { letService(player);     }

        void OnMatchWon(IPlayer player)             { matchWon(player);         }
        void OnMidGameEndChange()                   { midGameEndChange();       }
        void OnOfferReplay()                        { offerReplay();            }

        void OnPlayer1Served()                      { player1Served();          }
        void OnPlayer2Served()                      { player2Served();          }
        void OnPlayer1ToServe()                     { player1ToServe();         }
        void OnPlayer2ToServe()                     { player2ToServe();         }
        void OnPointComplete()                      { pointComplete();          }
        void OnPrepareForNextPoint()                { prepareForNextPoint();    }
        void OnPrepareToStartTheMatch()             { prepareToStartTheMatch(); }

        void OnReplayPoint()                        
        { 
            // Sets the server again to the current server, so tracker state for this serve is
            // reset and the same player serves the replay.
            playerTracker.SetServer(playerTracker.Server);
            // The announcement goes out after the server has been set again, so listeners already
            // see the tracker state for the replay.
            replayPoint(); 
        }

        void OnServeWhenReady()                     
        { 
			// Both calls read playerTracker.Server, so the announcement and the notifier are given
			// the same player.
			serveWhenReady(playerTracker.Server);
            serviceNotifier.Serving(playerTracker.Server);
        }

        void OnSuddenDeath()                        { suddenDeath();            }

        void OnTellPlayer1ToReceive()               { tellPlayer1ToReceive();   }
        void OnTellPlayer1ToServe()                 { tellPlayer1ToServe();     }
        void OnTidyUpAfterPoint()                   { tidyUpAfterPoint();       }

        /// <summary>
        /// The tracker switches to tie-break service before the announcement goes out.
        /// </summary>
        void OnTieBreak()                           
        {
            playerTracker.TieBreak();
            tieBreak(); 
        }

        void OnUpdateScorers()                      { updateScorers();          }

        /// <summary>
        /// A player that is not Player1 is counted as player 2. The point is then scored, which can
        /// set off point, game or match events.
        /// </summary>
        void OnWinner(Player player)
        {
            // The Winner announcement goes out before the player-specific point announcement and
            // before any scoring.
            winner(player);

            if (player == playerTracker.Player1)
                player1WonPoint();
            else
                player2WonPoint();

            // Scoring comes last, so any point, game or match events the scorer raises from this
            // call follow the Winner and won-point announcements.
            scorer.HitAWinner(player);
        }
    }
}
