/*
 * Drives the guest side of a networked match as a state machine, where the current state receives
 * every input. The constructor builds one instance of each state up front and starts in an
 * InitialState. It then subscribes to local broadcast events and to network commands. Each handler
 * forwards to the current state, which decides how to react and calls one of the TransitionTo_
 * methods to move on. Network commands number the players the other way round from this presenter:
 * winner 2 and GuestToServeCommand map to P1, and the host's serving commands map to P2. Dispose
 * ends all subscriptions and leaves the current state.
 */
using System;

using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Match.CommonStates;
using Dalvitro.Unity.TTT.UI.Match.GuestStates;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

using Lanrimex.Core.Diagnostics;

namespace Dalvitro.Unity.TTT.UI.Match
{
    [Logger(LogLevels.None, "/logs/matchView.log")]
    public class MatchGuestPresenter : IMatchPresenter, IDisposable, IMatchStateMachine, IMatchStatePresenter
    {
        /// <summary>
        /// Every subscription made in the constructor is registered with this token, and Dispose
        /// disposes it to end them all together.
        /// </summary>
        private readonly ActionsToken eventsToken;
        private Scenes.Match.Controllers.Notifications notifications;
        /// <summary>
        /// The current state, which every handler dereferences; after construction only
        /// TransitionTo assigns it.
        /// </summary>
        private IMatchState state;

        public BetweenGamesState BetweenGamesState { get; private set; }

        public ForfeitState ForfeitState { get; private set; }

        public Logger Logger { get; private set; }

        public MatchAbortedState MatchAbortedState { get; private set; }

        public MatchModel Match { get; private set; }

        public MatchStartingState MatchStartingState { get; private set; }

        public MatchWonState MatchWonState { get; private set; }

        /// <summary>
        /// Typed as the common state but holds the guest-specific subclass created in the
        /// constructor. The same holds for RallyingState, ReceivingState, ServingState and
        /// TimeOutState.
        /// </summary>
        public CommonStates.MultiplayerMenuState MultiplayerMenuState { get; private set; }

        public INetwork Network { get; private set; }

        public NetworkFailedState NetworkFailedState { get; private set; }

        public OutOfSyncState OutOfSyncState { get; private set; }

        public P1DisqualifiedState P1DisqualifiedState { get; private set; }

        public P2DisqualifiedState P2DisqualifiedState { get; private set; }

        public CommonStates.RallyingState RallyingState { get; private set; }

        public CommonStates.ReceivingState ReceivingState { get; private set; }

        public RematchStartingState RematchStartingState { get; private set; }

        public CommonStates.ServingState ServingState { get; private set; }

        public ISession Session { get; private set; }

        public CommonStates.TimeOutState TimeOutState { get; private set; }

        /// <summary>
        /// Settable from outside. It is read when a match notification arrives and by states
        /// through their view property, so it must be assigned before either happens.
        /// </summary>
        public IMatchPresentable View { get; set; }

        public MatchViewModel ViewModel { get; private set; }

        public WaitingToStartTheMatchState WaitingToStartTheMatchState { get; private set; }

        /// <summary>
        /// Session, Network, Match and ViewModel are assigned before any state is built, because
        /// the MatchState constructor reads them from this presenter. Each state receives this
        /// object twice, once as the state machine and once as the presenter.
        /// </summary>
        public MatchGuestPresenter(IGuestSession session, MatchModel match, MatchViewModel viewModel)
        {
            Session = session;
            Network = session.Network;
            Match = match;
            ViewModel = viewModel;

            BetweenGamesState = new BetweenGamesState(this, this);
            P1DisqualifiedState = new P1DisqualifiedState(this, this);
            P2DisqualifiedState = new P2DisqualifiedState(this, this);
            ForfeitState = new ForfeitState(this, this);
            MatchAbortedState = new MatchAbortedState(this, this);
            MatchWonState = new MatchWonState(this, this);
            MatchStartingState = new MatchStartingState(this, this);
            MultiplayerMenuState = new GuestStates.MultiplayerMenuState(this, this, session);
            NetworkFailedState = new NetworkFailedState(this, this);
            OutOfSyncState = new OutOfSyncState(this, this);
            RallyingState = new GuestStates.RallyingState(this, this);
            ReceivingState = new GuestStates.ReceivingState(this, this);
            RematchStartingState = new RematchStartingState(this, this);
            ServingState = new GuestStates.ServingState(this, this);
            TimeOutState = new GuestStates.TimeOutState(this, this);
            WaitingToStartTheMatchState = new WaitingToStartTheMatchState(this, this);

            // InitialState has no property here, so no TransitionTo_ method returns to it; the
            // first transition calls its Leave.
            state = new InitialState(this, this);

            eventsToken = new ActionsToken();

            // Connection failure, ball hits and P1 serving arrive over the local event bus rather
            // than as network commands.
            Context.Eventing.SubscribeToEvent<ConnectionFailedEvent>(OnConnectionFailed, eventsToken);

            Context.Eventing.SubscribeToEvent<P1HitBall>(OnP1HitBall, eventsToken);
            Context.Eventing.SubscribeToEvent<P1Serving>(OnP1Serving, eventsToken);

            Context.Eventing.SubscribeToEvent<P2HitBall>(OnP2HitBall, eventsToken);

            // Each network command maps to exactly one state call. HostPreparingToServeCommand and
            // ServingCommand go to the P2 methods, while GuestToServeCommand goes to P1ToServe.
            Network.SubscribeTo<CallTimeOutCommand>(OnP2CallsTimeOut, eventsToken);
            Network.SubscribeTo<CrowdEventCommand>(OnCrowdEvent, eventsToken);
            Network.SubscribeTo<FailedToServeCommand>(OnP2FailedToServe, eventsToken);
            Network.SubscribeTo<EventForfeitedCommand>(OnP2Foreits, eventsToken);
            Network.SubscribeTo<GamePointCommand>(OnGamePoint, eventsToken);
            Network.SubscribeTo<GameWonCommand>(OnGameWon, eventsToken);
            Network.SubscribeTo<LetServeCommand>(OnLetServe, eventsToken);
            Network.SubscribeTo<MatchNotificationCommand>(OnMatchNotification, eventsToken);
            Network.SubscribeTo<MatchPointCommand>(OnMatchPoint, eventsToken);
            Network.SubscribeTo<MatchWonCommand>(OnMatchWon, eventsToken);
            Network.SubscribeTo<PointWonCommand>(OnPointWon, eventsToken);
            Network.SubscribeTo<HostPreparingToServeCommand>(OnP2ToServe, eventsToken);
            Network.SubscribeTo<ReplayPointCommand>(OnReplayPoint, eventsToken);
            Network.SubscribeTo<GuestToServeCommand>(OnP1ToServe, eventsToken);
            Network.SubscribeTo<ServingCommand>(OnP2Serving, eventsToken);
            Network.SubscribeTo<ServeWhenReadyCommand>(OnServeWhenReady, eventsToken);
            Network.SubscribeTo<SuddenDeathCommand>(OnSuddenDeath, eventsToken);
            Network.SubscribeTo<TieBreakCommand>(OnTieBreak, eventsToken);

            notifications = new Scenes.Match.Controllers.Notifications();
        }

        /// <summary>
        /// Posts on the shared event bus. Unlike MatchState.Broadcast, it does not drop a null
        /// event.
        /// </summary>
        public void Broadcast<T>(T e) where T : class, IBroadcastEvent
        {
            Context.Eventing.BroadcastEvent(e);
        }

		public void Dispose()
        {
            M.Log("******* MatchGuestPresenter.Dispose");
            // Subscriptions are ended first, then the current state's Leave runs its own cleanup.
            eventsToken.DisposeIfNotNull();
            if (state != null)
                state.Leave();
        }

        public void EnvironmentReady()
        {
            state.EnvironmentReady();
        }

        public void ForfeitConfirmed()
        {
            state.ForfeitConfirmed();
        }

        public void RequestForfeit()
        {
            state.RequestForfeit();
        }

        public void RequestResumeFromTimeOut()
        {
            state.RequestResumeFromTimeOut();
        }

        public void RequestTimeOut()
        {
            state.RequestTimeOut();
        }

        /// <summary>
        /// Only closes the session; no state transition happens here.
        /// </summary>
        public void ReturningToMainMenu()
        {
            Session.Close();
        }

        /// <summary>
        /// The old state's Leave disposes its token and runs OnLeave before the field changes, then
        /// Enter runs OnEnter on the new state. A state that calls this from one of its own
        /// handlers is therefore left while that handler is still running.
        /// </summary>
        public void TransitionTo(IMatchState newState)
        {
            state.Leave();
            state = newState;
            state.Enter();
        }

        /// <summary>
        /// Parameterised transitions set the target state's fields before TransitionTo, so the
        /// values are already in place when its Enter runs.
        /// </summary>
        public void TransitionTo_BetweenGames(string winnersName)
        {
            BetweenGamesState.WinnersName = winnersName;
            TransitionTo(BetweenGamesState);
        }

        public void TransitionTo_Forfeit(string forfeitersName)
        {
            ForfeitState.PlayerName = forfeitersName;
            TransitionTo(ForfeitState);
        }

        public void TransitionTo_MatchAborted()
        {
            TransitionTo(MatchAbortedState);
        }

        public void TransitionTo_MatchStarting()
        {
            TransitionTo(MatchStartingState);
        }

        public void TransitionTo_MatchWon(ISimpleScoreCard scoreCard, string winnersName)
        {
            MatchWonState.ScoreCard = scoreCard;
            MatchWonState.WinnersName = winnersName;
            TransitionTo(MatchWonState);
        }

        public void TransitionTo_MultiplayerMenu()
        {
            TransitionTo(MultiplayerMenuState);
        }

        public void TransitionTo_NetworkFailed()
        {
            TransitionTo(NetworkFailedState);
        }

        public void TransitionTo_OutOfSync()
        {
            TransitionTo(OutOfSyncState);
        }

        public void TransitionTo_P1Disqualified()
        {
            TransitionTo(P1DisqualifiedState);
        }

        public void TransitionTo_P2Disqualified()
        {
            TransitionTo(P2DisqualifiedState);
        }

        public void TransitionTo_Rallying()
        {
            TransitionTo(RallyingState);
        }

        /// <summary>
        /// This overload leaves the receiving state's FirstServeInGame and NewServer untouched; the
        /// overload below sets both first.
        /// </summary>
        public void TransitionTo_Receiving()
        {
            TransitionTo(ReceivingState);
        }

        public void TransitionTo_Receiving(bool firstServeInGame, bool newServer)
        {
            ReceivingState.FirstServeInGame = firstServeInGame;
            ReceivingState.NewServer = newServer;
            TransitionTo(ReceivingState);
        }

        public void TransitionTo_RematchStarting()
        {
            TransitionTo(RematchStartingState);
        }

        public void TransitionTo_Serving()
        {
            TransitionTo(ServingState);
        }

        public void TransitionTo_Serving(bool firstServeInGame, bool newServer)
        {
            ServingState.FirstServeInGame = firstServeInGame;
            ServingState.NewServer = newServer;
            TransitionTo(ServingState);
        }

        /// <summary>
        /// The stored state is the one TimeOutState is given to resume into; it is passed on
        /// without a null check.
        /// </summary>
        public void TransitionTo_TimeOut(ICanResumeFromTimeOut returnState)
        {
            TimeOutState.ResumeState = returnState;
            TransitionTo(TimeOutState);
        }

        public void TransitionTo_WaitingToStartMatch()
        {
            TransitionTo(WaitingToStartTheMatchState);
        }

        private void OnConnectionFailed(ConnectionFailedEvent e)
        {
            state.ConnectionFailed();
        }

        private void OnCrowdEvent(CrowdEventCommand cmd)
        {
            // Translates the proxy crowd event into the matching local broadcast; any value not
            // listed is ignored.
            switch (cmd.Event)
            {
                case TTT.Multiplayer.Match.ProxyCrowdEvents.HumanHitsAce:
                    Broadcast(new MatchBroadcastEvents.HumanHitsAce());
                    break;
                case TTT.Multiplayer.Match.ProxyCrowdEvents.HumanLosesLongRally:
                    Broadcast(new MatchBroadcastEvents.HumanLosesLongRally());
                    break;
                case TTT.Multiplayer.Match.ProxyCrowdEvents.HumanWinsLongRally:
                    Broadcast(new MatchBroadcastEvents.HumanWinsLongRally());
                    break;
                case TTT.Multiplayer.Match.ProxyCrowdEvents.HumanWinsWithEndOfTableHit:
                    Broadcast(new MatchBroadcastEvents.HumanWinsWithEndOfTableHit());
                    break;
                case TTT.Multiplayer.Match.ProxyCrowdEvents.HumanWinsWithFastSmash:
                    Broadcast(new MatchBroadcastEvents.HumanWinsWithFastSmash());
                    break;
                case TTT.Multiplayer.Match.ProxyCrowdEvents.HumanWinsWithSmash:
                    Broadcast(new MatchBroadcastEvents.HumanWinsWithSmash());
                    break;
            }
        }


        private void OnGamePoint(GamePointCommand cmd)
        {
            state.GamePoint();
        }

        private void OnGameWon(GameWonCommand cmd)
        {
            // PointComplete reaches the current state first, then the score card is updated, so
            // the win call that follows sees the new scores. For example, cmd.Winner 2 calls
            // P1WinsGame, while 1 or any other value calls P2WinsGame.
            state.PointComplete();
            UpdateScoreCard(cmd);
            if (cmd.Winner == 2)
                state.P1WinsGame();
            else
                state.P2WinsGame();
        }

        private void OnLetServe(LetServeCommand cmd)
        {
            state.LetServe();
        }

        private void OnMatchNotification(MatchNotificationCommand cmd)
        {
            // Looks up the notification by the command's id and hands it straight to View, which
            // must already be set.
            var n = notifications.Get(cmd.Id);
            View.DisplayNotification(n);
        }

        private void OnMatchPoint(MatchPointCommand cmd)
        {
            state.MatchPoint();
        }

        private void OnMatchWon(MatchWonCommand cmd)
        {
            state.PointComplete();
            UpdateScoreCard(cmd);

            // The score card is given the command's P2 games and points first, then P1's, matching
            // the swap in UpdateScoreCard.
            var scoreCard = new SimpleScoreCard(
                (int) cmd.P2ScoreCardGames,
                (int) cmd.P2ScoreCardPoints,
                (int) cmd.P1ScoreCardGames,
                (int) cmd.P1ScoreCardPoints);
            
            // The match-won event is broadcast before the state call, so listeners receive it even
            // when the current state keeps the no-op P1WinsMatch or P2WinsMatch.
            if (cmd.Winner == 2)
            {
                Context.Eventing.BroadcastEvent(new P1WinsMatch(scoreCard));
                state.P1WinsMatch(scoreCard);
            }
            else {
                Context.Eventing.BroadcastEvent(new P2WinsMatch(scoreCard));
                state.P2WinsMatch(scoreCard);
            }
        }

        private void OnP1HitBall(P1HitBall e)
        {
            state.P1HitBall();
        }

        private void OnP1Serving(P1Serving e)
        {
            state.P1Serving();
        }

        private void OnP1ToServe(GuestToServeCommand cmd)
        {
            state.P1ToServe();
        }

        private void OnP2CallsTimeOut(CallTimeOutCommand cmd)
        {
            state.P2CallsTimeOut();
        }

        private void OnP2FailedToServe(FailedToServeCommand cmd)
        {
            state.P2FailedToServe(cmd.Warning);
        }

        private void OnP2Foreits(EventForfeitedCommand cmd)
        {
            // The P2Forfeits event goes out before the state handles it. The default
            // MatchState.P2Forfeits then pauses, disables input and moves to ForfeitState with
            // Player2's name.
            Context.Eventing.BroadcastEvent(new P2Forfeits());
            state.P2Forfeits();
        }

        private void OnP2HitBall(P2HitBall e)
        {
            state.P2HitBall();
        }

        private void OnP2Serving(ServingCommand cmd)
        {
            state.P2Serving();
        }

        private void OnP2ToServe(HostPreparingToServeCommand cmd)
        {
            state.P2ToServe();
        }

        private void OnPointWon(PointWonCommand cmd)
        {
            // Same order and winner mapping as OnGameWon: complete the point, update scores, then
            // call P1WinsPoint for winner 2 and P2WinsPoint otherwise.
            state.PointComplete();
            UpdateScoreCard(cmd);
            if (cmd.Winner == 2)
                state.P1WinsPoint();
            else
                state.P2WinsPoint();
        }

        private void OnReplayPoint(ReplayPointCommand cmd)
        {
            state.ReplayPoint();
        }

        private void OnServeWhenReady(ServeWhenReadyCommand cmd)
        {
            state.ServeWhenReady();
        }

        private void OnSuddenDeath(SuddenDeathCommand cmd)
        {
            state.SuddenDeath();
        }

        private void OnTieBreak(TieBreakCommand cmd)
        {
            state.TieBreak();
        }

        private void UpdateScoreCard(IHaveScoreCardData cmd)
        {
            // Passes the command's P2 games before its P1 games, and likewise for points,
            // reversing the command's own player naming to match this presenter's.
            Match.ScoreCard.Update(cmd.P2Games, cmd.P1Games, cmd.P2Points, cmd.P1Points);
        }
    }
}
