/*
 * Host-side match presenter that is also the match state machine and the presenter its states are
 * given. The constructor builds one instance of every state up front and subscribes to local
 * broadcast events and to commands arriving from the guest over the network. It starts in
 * InitialState. Almost every event, command and UI call is forwarded to the current state, which
 * moves the machine on through TransitionTo or one of the TransitionTo_ helpers. Only score
 * updates, notifications and the return to the main menu bypass the state. Dispose ends all
 * subscriptions and leaves the current state.
 */
namespace Dalvitro.Unity.TTT.UI.Match
{
    using System;
    using State     = Dalvitro.Unity.TTT.UI.Match.Interfaces.IMatchState;
    using StateMac  = Dalvitro.Unity.TTT.UI.Match.Interfaces.IMatchStateMachine;
    using StatePres = Dalvitro.Unity.TTT.UI.Match.Interfaces.IMatchStatePresenter;

    using Lanrimex.Core.Diagnostics;

    using Dalvitro.Unity.TTT.DTO;
    using Dalvitro.Unity.TTT.Models.Multiplayer;
    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
    using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
    using Dalvitro.Unity.TTT.UI.Match.CommonStates;
    using Dalvitro.Unity.TTT.UI.Match.HostStates;

    using ISimpleScoreCard                = Dalvitro.Unity.TTT.Scenes.Match.Models.ISimpleScoreCard;
    using ICanResumeFromTimeOut           = Dalvitro.Unity.TTT.UI.Match.Interfaces.ICanResumeFromTimeOut;
    using PointComplete                   = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents.PointComplete;

    using InitialState                    = Dalvitro.Unity.TTT.UI.Match.CommonStates.InitialState;
    using MultiplayerMenuState            = Dalvitro.Unity.TTT.UI.Match.HostStates.MultiplayerMenuState;
    using WaitingToStartTheMatchState     = Dalvitro.Unity.TTT.UI.Match.CommonStates.WaitingToStartTheMatchState;
    using MatchStartingState              = Dalvitro.Unity.TTT.UI.Match.CommonStates.MatchStartingState;
    using ServingState                    = Dalvitro.Unity.TTT.UI.Match.HostStates.ServingState;
    using ReceivingState                  = Dalvitro.Unity.TTT.UI.Match.HostStates.ReceivingState;
    using RallyingState                   = Dalvitro.Unity.TTT.UI.Match.HostStates.RallyingState;
    using MatchWonState                   = Dalvitro.Unity.TTT.UI.Match.CommonStates.MatchWonState;
    using TimeOutState                    = Dalvitro.Unity.TTT.UI.Match.HostStates.TimeOutState;
    using ForfeitState                    = Dalvitro.Unity.TTT.UI.Match.CommonStates.ForfeitState;
    using BetweenGamesState               = Dalvitro.Unity.TTT.UI.Match.CommonStates.BetweenGamesState;
    using RematchStartingState            = Dalvitro.Unity.TTT.UI.Match.CommonStates.RematchStartingState;

    [Logger(LogLevels.None, "/logs/matchView.log")]
    public class MatchHostPresenter : IMatchPresenter, IDisposable, StateMac, StatePres
    {
        public Logger Logger { get; private set; }
        /// <summary>
        /// Set from outside after construction. OnMatchNotification dereferences it, so it must be
        /// assigned before any MatchNotification event is delivered.
        /// </summary>
        public IMatchPresentable View { get; set; }

        public MatchModel Match { get; private set; }
        public MatchViewModel ViewModel { get; private set; }
        public ISession Session { get; private set; }
        public INetwork Network { get; private set; }

        /// <summary>
        /// Every subscription made in the constructor, local and network alike, is registered with
        /// this one token, so disposing it in Dispose releases them together.
        /// </summary>
        readonly ActionsToken eventsToken;

        /// <summary>
        /// Current state. Every call from events, commands and the UI goes to whichever instance is
        /// held here, and it changes only inside TransitionTo.
        /// </summary>
        State state;

        /// <summary>
        /// Each state is created once in the constructor and reused on every later visit. Values
        /// written onto it by the TransitionTo_ helpers therefore stay until the next write.
        /// </summary>
        public BetweenGamesState     BetweenGamesState { get; private set; }
        public ForfeitState          ForfeitState { get; private set; }
        public MatchAbortedState     MatchAbortedState { get; private set; }
        public MatchStartingState    MatchStartingState { get; private set; }
        public MatchWonState         MatchWonState { get; private set; }
        /// <summary>
        /// These are typed as the shared base classes because the aliases above name the host
        /// subclasses. The stored instances are still the host subclasses, and their overrides run
        /// through virtual dispatch.
        /// </summary>
        public CommonStates.MultiplayerMenuState  MultiplayerMenuState { get; private set; }
        public NetworkFailedState    NetworkFailedState { get; private set; }
        public OutOfSyncState        OutOfSyncState { get; private set; }
        public P1DisqualifiedState   P1DisqualifiedState { get; private set; }
        public P2DisqualifiedState   P2DisqualifiedState { get; private set; }
        public CommonStates.RallyingState         RallyingState { get; private set; }
        public CommonStates.ReceivingState        ReceivingState { get; private set; }
        public RematchStartingState  RematchStartingState { get; private set; }
        public CommonStates.ServingState          ServingState { get; private set; }
        public CommonStates.TimeOutState          TimeOutState { get; private set; }
        public WaitingToStartTheMatchState  WaitingToStartTheMatchState { get; private set; }

        /// <summary>
        /// The session is kept as the general ISession and its Network is cached once, so both stay
        /// fixed for the presenter's lifetime.
        /// </summary>
        public MatchHostPresenter(IHostSession session, MatchModel match, MatchViewModel viewModel)
        {
            Session = session;
            Network = session.Network;

            Match = match;
            ViewModel = viewModel;

            // The presenter is passed twice: once as the IMatchStateMachine and once as the
            // IMatchStatePresenter of each state.
            BetweenGamesState = new BetweenGamesState(this, this);
            P1DisqualifiedState = new P1DisqualifiedState(this, this);
            P2DisqualifiedState = new P2DisqualifiedState(this, this);
            ForfeitState = new ForfeitState(this, this);
            MatchAbortedState = new MatchAbortedState(this, this);
            MatchWonState = new MatchWonState(this, this);
            MatchStartingState = new MatchStartingState(this, this);
            // Only the menu state receives the session, because its host subclass hands it to the
            // view when building the host menu screen.
            MultiplayerMenuState = new MultiplayerMenuState(this, this, session);
            NetworkFailedState = new NetworkFailedState(this, this);
            OutOfSyncState = new OutOfSyncState(this, this);
            // RallyingState, ReceivingState, ServingState, TimeOutState and MultiplayerMenuState
            // resolve through the aliases to the host subclasses, which add the network exchanges.
            RallyingState = new RallyingState(this, this);
            ReceivingState = new ReceivingState(this, this);
            RematchStartingState = new RematchStartingState(this, this);
            ServingState = new ServingState(this, this);
            TimeOutState = new TimeOutState(this, this);
            WaitingToStartTheMatchState = new WaitingToStartTheMatchState(this, this);

            // Assigned directly rather than through TransitionTo, so no Enter runs for
            // InitialState. The first TransitionTo calls its Leave.
            state = new InitialState(this, this);

            // Created before the subscriptions below, because each of them is handed this token.
            eventsToken = new ActionsToken();

            // -- listen to local events
            Context.Eventing.SubscribeToEvent
                <ConnectionFailedEvent>(
                OnConnectionFailed,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <GamePoint>(
                OnGamePoint,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <LetServe>(
                OnLetServe,
                eventsToken
                );

            // MatchNotification and ScoreUpdate are the only local events whose handlers do not go
            // through the current state.
            Context.Eventing.SubscribeToEvent
                <MatchNotification>(
                OnMatchNotification,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <MatchPoint>(
                OnMatchPoint,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <P1HitBall>(
                OnP1HitBall,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <P1Serving>(
                OnP1Serving,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <P1ToServe>(
                OnP1ToServe,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <P1WinsGame>(
                OnP1WinsGame,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <P1WinsMatch>(
                OnP1WinsMatch,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <P1WinsPoint>(
                OnP1WinsPoint,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <P2HitBall>(
                OnP2HitBall,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <P2ToServe>(
                OnP2ToServe,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <P2WinsGame>(
                OnP2WinsGame,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <P2WinsMatch>(
                OnP2WinsMatch,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <P2WinsPoint>(
                OnP2WinsPoint,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <PointComplete>(
                OnPointComplete,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <ReplayPoint>(
                OnReplayPoint,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <ScoreUpdate>(
                OnScoreUpdated,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <SuddenDeath>(
                OnSuddenDeath,
                eventsToken
                );

            Context.Eventing.SubscribeToEvent
                <TieBreak>(
                OnTieBreak,
                eventsToken
                );

            // -- listen for commands from the network
            Network.SubscribeTo
                <CallTimeOutCommand>(
                OnP2CallsTimeOut,
                eventsToken
                );

            // Commands arriving over the network are the guest's and are mapped onto the P2
            // methods of the current state, apart from ServeWhenReady.
            Network.SubscribeTo
                <FailedToServeCommand>(
                OnP2FailedToServe,
                eventsToken
                );

            Network.SubscribeTo
                <EventForfeitedCommand>(
                OnP2Foreits,
                eventsToken
                );

            Network.SubscribeTo
                <ServeWhenReadyCommand>(
                OnServeWhenReady,
                eventsToken
                );

            Network.SubscribeTo
                <ServingCommand>(
                OnP2Serving,
                eventsToken
                );
        }

        #region Broadcasting

        /// <summary>
        /// Generic pass-through to Context.Eventing. T is limited to reference types that implement
        /// IBroadcastEvent.
        /// </summary>
        public void Broadcast<T>(T e) where T : class, IBroadcastEvent
        {
            Context.Eventing.BroadcastEvent<T>(e);
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            M.Log("******* MatchHostPresenter.Dispose");

            // Subscriptions are ended through the token before the current state is left.
            eventsToken.Dispose();

            // Skips Leave when no state is set.
            if (state != null)
            {
                state.Leave();
            }
        }

        #endregion // IDisposable

        #region IMatchPresenter

        /// <summary>
        /// These IMatchPresenter calls pass straight to the current state, so the same request can
        /// have a different effect, or none, depending on which state is active.
        /// </summary>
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

        public void ReturningToMainMenu()
        {
            // Closes the session directly without consulting or leaving the current state. The
            // state is left only by Dispose or the next TransitionTo.
            Session.Close();
        }

        #endregion // IMatchPresenter

        #region IMatchStateMachine

        /// <summary>
        /// Leave runs while the old state is still current, and Enter runs only after the new one
        /// is assigned. A transition started from inside Enter therefore leaves and replaces the
        /// state that was just entered. Passing the current state leaves and re-enters the same
        /// instance. Passing null sets state to null and then throws on Enter.
        /// </summary>
        public void TransitionTo(State newState)
        {
            state.Leave();

            state = newState;

            state.Enter();
        }

        /// <summary>
        /// These helpers write their arguments onto the reused state instance before calling
        /// TransitionTo, so the values are in place when its Enter runs.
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
        /// FirstServeInGame and NewServer keep whatever values were last set, since the instance is
        /// reused.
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

        /// <summary>
        /// FirstServeInGame and NewServer keep whatever values were last set, since the instance is
        /// reused.
        /// </summary>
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
        /// The state to return to is stored on TimeOutState. The host TimeOutState transitions to
        /// it when a resume is requested.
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

        #endregion

        #region Handlers for local events

        /// <summary>
        /// The handlers below forward each event or command to the current state's method of the
        /// matching name. Whether anything happens depends on that state.
        /// </summary>
        void OnConnectionFailed(ConnectionFailedEvent e)
        {
            state.ConnectionFailed();
        }

        void OnGamePoint(GamePoint e)
        {
            state.GamePoint();
        }

        void OnLetServe(LetServe e)
        {
            state.LetServe();
        }

        /// <summary>
        /// Goes straight to View whatever the current state is.
        /// </summary>
        void OnMatchNotification(MatchNotification e)
        {
            View.DisplayNotification(e.Notification);
        }

        void OnMatchPoint(MatchPoint e)
        {
            state.MatchPoint();
        }

        void OnP1HitBall(P1HitBall e)
        {
            state.P1HitBall();
        }

        void OnP1Serving(P1Serving e)
        {
            state.P1Serving();
        }

        void OnP1ToServe(P1ToServe e)
        {
            state.P1ToServe();
        }

        void OnP1WinsGame(P1WinsGame e)
        {
            state.P1WinsGame();
        }

        void OnP1WinsMatch(P1WinsMatch e)
        {
            state.P1WinsMatch(e.ScoreCard);
        }

        void OnP1WinsPoint(P1WinsPoint e)
        {
            state.P1WinsPoint();
        }

        /// <summary>
        /// A time-out called by the guest, reported to the state as P2.
        /// </summary>
        void OnP2CallsTimeOut(CallTimeOutCommand cmd)
        {
            state.P2CallsTimeOut();
        }

        void OnP2FailedToServe(FailedToServeCommand cmd)
        {
            // The command's Warning is passed along unchanged.
            state.P2FailedToServe(cmd.Warning);
        }

        void OnP2Foreits(EventForfeitedCommand cmd)
        {
            // A local P2Forfeits event is broadcast before the current state is told, so local
            // listeners hear of the forfeit as well. The presenter does not subscribe to
            // P2Forfeits, so the event does not come back here.
            Context.Eventing.BroadcastEvent<P2Forfeits>(new P2Forfeits());
            state.P2Forfeits();
        }

        void OnP2HitBall(P2HitBall e)
        {
            state.P2HitBall();
        }

        /// <summary>
        /// A ServingCommand from the guest is reported to the state as P2 serving.
        /// </summary>
        void OnP2Serving(ServingCommand cmd)
        {
            state.P2Serving();
        }

        void OnP2ToServe(P2ToServe e)
        {
            state.P2ToServe();
        }

        void OnP2WinsGame(P2WinsGame e)
        {
            state.P2WinsGame();
        }

        void OnP2WinsMatch(P2WinsMatch e)
        {
            state.P2WinsMatch(e.ScoreCard);
        }

        void OnP2WinsPoint(P2WinsPoint e)
        {
            state.P2WinsPoint();
        }

        void OnPointComplete(PointComplete e)
        {
            state.PointComplete();
        }

        void OnReplayPoint(ReplayPoint e)
        {
            state.ReplayPoint();
        }

        void OnScoreUpdated(ScoreUpdate e)
        {
            // Applied to the model directly, not through the state. Update takes both games counts
            // first and then both points counts, unlike the per-player order used in the score
            // commands sent while rallying.
            Match.ScoreCard.Update(e.P1Games, e.P2Games, e.P1Points, e.P2Points);
        }

        void OnServeWhenReady(ServeWhenReadyCommand cmd)
        {
            // Sent by the guest over the network. Only the current state decides how to act on it.
            state.ServeWhenReady();
        }

        void OnSuddenDeath(SuddenDeath e)
        {
            state.SuddenDeath();
        }

        void OnTieBreak(TieBreak e)
        {
            state.TieBreak();
        }
        #endregion // Handlers for local events
    }
}
