/*
 * Runs the Umpire's match flow as a set of nested state objects that react to IEvent instances.
 * Each state does its entry work in OnEnter by calling Umpire notification methods in a fixed
 * order. It reports from HandleEvent whether it consumed an event, and moves on by raising
 * TransitionRequest with one of the Umpire's shared state instances and an optional StateContext
 * whose Subject carries the player involved. PointInProgress is the hub: it owns a PointRules
 * engine, forwards other umpire events to it, and routes match, game, point, tie-break and
 * sudden-death outcomes to the matching state. Most other states return to PointInProgress on
 * ReadyToContinue.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay
{
    using DTO;
    using Extensions;
    using PointRules;
    using PointRules.Events;
    using Lanrimex.Core.Diagnostics;
    using States;
    using System;
using Dalvitro.Unity.Extensions;

    partial class Umpire
    {
        /// <summary>
        /// Base for every umpire state. It holds the owning Umpire, logs entry and handled or
        /// ignored events, and funnels transitions through a single delegate that subclasses fire
        /// via OnTransitionRequest.
        /// </summary>
        [Logger(LogLevels.Debug, "/logs/umpireStates.log", false)]
        [Logger(LogLevels.Debug, "/logs/umpireAllInOne.log", false, "[States]")] 
        abstract class UmpireState : IState
        {
            readonly protected Umpire umpire;
            /// <summary>
            /// Starts as a no-op lambda, so invoking it never meets null, even with no subscribers
            /// or after every subscriber has been removed.
            /// </summary>
            TransitionRequest        transitionRequest = (a, b) => {};

            protected UmpireState(Umpire umpire, string name)
            {
                this.umpire = umpire;
                Name        = name;
            }

            public event TransitionRequest TransitionRequest
            {
                // Explicit accessors are needed because the backing field is combined and removed
                // by hand rather than through a field-like event.
                add    { transitionRequest = (TransitionRequest)Delegate.Combine(transitionRequest, value); }
                remove { transitionRequest = (TransitionRequest)Delegate.Remove (transitionRequest, value); }
            }

            public string Name { get; private set; }

            /// <summary>
            /// Subclasses override OnEnter, not Enter, so the entry log line is always written
            /// before their own entry work.
            /// </summary>
            public void Enter(StateContext context)
            {
                M.Log4Type(typeof(UmpireState)).Debug("{0,20} {1}",          "Entering state:", Name);

                OnEnter(context);
            }

            /// <summary>
            /// Returns true only when OnHandleEvent consumed the event; otherwise the event is
            /// logged as ignored and false goes back to the caller.
            /// </summary>
            public bool HandleEvent(IEvent e)
            {
                M.Log4Type(typeof(UmpireState)).Debug("{0,20} {1, -20}", "Handling event:", e.GetType().GetNameAvodingObfuscationWarning());

                if (OnHandleEvent(e))
                    return true;

                LogIgnoringEvent(e);

                return false;
            }

            /// <summary>
            /// No state shown here overrides this, so leaving a state does nothing.
            /// </summary>
            public virtual void Leave(StateContext context) {}

            protected void LogIgnoringEvent(IEvent e)
            {
                M.Log4Type(typeof(UmpireState)).Debug("{0,20} {1}", "Ignoring event:", e.GetType().GetNameAvodingObfuscationWarning());
            }

            protected virtual void OnEnter(StateContext context) {}

            protected virtual bool OnHandleEvent(IEvent e) { return false; }

            /// <summary>
            /// Sends a null context, so it only suits target states whose OnEnter does not read
            /// context.Subject, such as PointInProgress, ReplayPointState and
            /// PreparingForNewGameState.
            /// </summary>
            protected virtual void OnTransitionRequest(IState state) 
            {
                transitionRequest(state, null);
            }

            /// <summary>
            /// Used when the target state casts context.Subject to Player on entry; a null context
            /// there would throw in that state's OnEnter.
            /// </summary>
            protected virtual void OnTransitionRequest(IState state, StateContext context) 
            {
                transitionRequest(state, context);
            }
        }

        /// <summary>
        /// Entered when PointRules raises Hung. It has the umpire replay the point, then restarts
        /// play once ReadyToContinue arrives.
        /// </summary>
        class ReplayPointState : UmpireState
        {
            public ReplayPointState(Umpire umpire) : base(umpire, "ReplayPointState") {}

            protected override void OnEnter(StateContext context)
            {
                umpire.OnReplayPoint();
            }

            protected override bool OnHandleEvent(IEvent e)
            {
                if (e is ReadyToContinue)
                    OnTransitionRequest(umpire.pointInProgressState);
                else
                    return false;

                return true;
            }
        }
        
        class GameWonState : UmpireState
        {
            public GameWonState(Umpire umpire) : base(umpire, "GameWonState") {}

			/// <summary>
			/// Expects context.Subject to be the winning Player; any other subject type makes the
			/// cast throw. The tie-break is closed in the tracker before the win, completion,
			/// scorer and summary notifications run.
			/// </summary>
			protected override void OnEnter(StateContext context)
			{
				umpire.playerTracker.TieBreakOver();

				Player playerWhoWonTheGame = (Player) context.Subject;

				umpire.OnGameWon(playerWhoWonTheGame);
				umpire.OnPointComplete();
				umpire.OnGameComplete();
				umpire.OnUpdateScorers();
                umpire.OnTidyUpAfterPoint();
				umpire.OnDisplayGameSummary();
                umpire.OnDisplayGameSummaryFor(playerWhoWonTheGame);
			}

            /// <summary>
            /// The game summary must report that it has been shown before the umpire prepares the
            /// next game.
            /// </summary>
            protected override bool OnHandleEvent(IEvent e)
            {
                if (e is GameSummaryHasBeenDisplayed)
                    OnTransitionRequest(umpire.preparingForNewGameState);
                else
                    return false;

                return true;
            }
        }

        class GameWonAfterRecoveryState : UmpireState
        {
            public GameWonAfterRecoveryState(Umpire umpire) : base(umpire, "GameWonAfterRecoveryState") {}

			/// <summary>
			/// Replays only the scorer update and summary, without the win and completion
			/// notifications, and ignores the context.
			/// </summary>
			protected override void OnEnter(StateContext context)
			{
				umpire.OnUpdateScorers();
				umpire.OnDisplayGameSummary();
			}

            protected override bool OnHandleEvent(IEvent e)
            {
                if (e is GameSummaryHasBeenDisplayed)
                    OnTransitionRequest(umpire.preparingForNewGameState);
                else
                    return false;

                return true;
            }
        }

        class MatchWonState : UmpireState
        {
			public MatchWonState(Umpire umpire) : base(umpire, "MatchWonState") {}

			/// <summary>
			/// Fires OnGameWon before OnMatchWon, so the final game is announced as won before the
			/// match.
			/// </summary>
			protected override void OnEnter(StateContext context)
			{
				Player playerWhoWonTheMatch = (Player) context.Subject;

				umpire.OnGameWon(playerWhoWonTheMatch);
				umpire.OnMatchWon(playerWhoWonTheMatch);
				umpire.OnPointComplete();
				umpire.OnGameComplete();
				umpire.OnUpdateScorers();
                umpire.OnTidyUpAfterPoint();
				umpire.OnDisplayMatchSummary();
			}

            /// <summary>
            /// Consumes no event, so once the match is won the flow stays in this state.
            /// </summary>
            protected override bool OnHandleEvent(IEvent e) { return false; }
        }

        class MatchWonAfterRecoveryState : UmpireState
        {
			public MatchWonAfterRecoveryState(Umpire umpire) : base(umpire, "MatchWonAfterRecoveryState") {}

			protected override void OnEnter(StateContext context)
			{
				umpire.OnUpdateScorers();
				umpire.OnDisplayMatchSummaryForRecovery();
			}

            /// <summary>
            /// Also handles no events, so the recovered match stays in this state.
            /// </summary>
            protected override bool OnHandleEvent(IEvent e) { return false; }
        }

        class MidGameEndChangeState : UmpireState
        {
			public MidGameEndChangeState(Umpire umpire) : base(umpire, "MidGameEndChangeState") {}

			/// <summary>
			/// Reached from PointInProgress when ends must change, or from PointCompleteState on
			/// ChangeEnds; both pass the point winner as Subject.
			/// </summary>
			protected override void OnEnter(StateContext context)
			{
				umpire.playerTracker.PointComplete();

				umpire.OnPointComplete();
				umpire.OnUpdateScorers();
				umpire.OnDisplayScoreFor((Player) context.Subject);
                umpire.OnTidyUpAfterPoint();
				umpire.OnMidGameEndChange();
			}

            protected override bool OnHandleEvent(IEvent e)
            {
                // ChangeServer only shows the service-over message and keeps this state active
                // until ReadyToContinue.
                if (e is ReadyToContinue)
					OnTransitionRequest(umpire.pointInProgressState);
				else if (e is ChangeServer)
					umpire.OnDisplayServiceOver();
                else
                    return false;

                return true;
            }
        }

        class PointCompleteState : UmpireState
        {
			public PointCompleteState(Umpire umpire) : base(umpire, "PointComplete") {}

			/// <summary>
			/// HandleEvent gets no context, so this copy of the entry context lets a later
			/// ChangeEnds event pass the same point winner on to midGameEndChangeState.
			/// </summary>
			StateContext lastContext;

			/// <summary>
			/// Records the point in the tracker, then notifies completion and scores and shows the
			/// winner's notification. After tidying up, it offers a replay and prepares the next
			/// point.
			/// </summary>
			protected override void OnEnter(StateContext context)
			{
				umpire.playerTracker.PointComplete();

				umpire.OnPointComplete();
				umpire.OnUpdateScorers();
				umpire.OnDisplayScoreFor((Player) context.Subject);
				lastContext = context;
				umpire.OnDisplayNotification((Player) context.Subject);
                umpire.OnTidyUpAfterPoint();
				umpire.OnOfferReplay();
                umpire.OnPrepareForNextPoint();
			}

            protected override bool OnHandleEvent(IEvent e) 
            {
                // ChangeEnds and ReadyToContinue leave the state; ChangeServer is handled in
                // place.
                if (e is ChangeEnds)
					OnTransitionRequest(umpire.midGameEndChangeState, lastContext);
				else if (e is ReadyToContinue)
					OnTransitionRequest(umpire.pointInProgressState);
				else if (e is ChangeServer)
					umpire.OnDisplayServiceOver();
                else
                    return false;

                return true;
            } 
        }

        class PointCompleteAfterRecoveryState : UmpireState
        {
			public PointCompleteAfterRecoveryState(Umpire umpire) : base(umpire, "PointCompleteAfterRecovery") {}

			/// <summary>
			/// Context is ignored; the serve or receive prompt depends only on whether the umpire's
			/// current Server is Player1.
			/// </summary>
			protected override void OnEnter(StateContext context)
			{
				umpire.OnUpdateScorers();
				umpire.OnTidyUpAfterPoint();
                umpire.OnPrepareForNextPoint();

				if (umpire.Server == umpire.playerTracker.Player1)
					umpire.OnTellPlayer1ToServe();
				else
					umpire.OnTellPlayer1ToReceive();
			}

            protected override bool OnHandleEvent(IEvent e) 
            {
                if (e is ReadyToContinue)
                {
                    OnTransitionRequest(umpire.pointInProgressState);

                    return true;
                }
                else 
                    return false;
            } 
        }

        class PointInProgress : UmpireState
        {
            /// <summary>
            /// One engine per PointInProgress instance, built once in the constructor and reset on
            /// every entry so each point starts from a clean rule state.
            /// </summary>
            PointRules.PointRules pointRules;

            public PointInProgress(Umpire umpire) : base(umpire, "PointInProgress")
            {
                ConfigureRulesEngine();
            }

            protected override void OnEnter(StateContext context)
            {
                pointRules.Reset();
            }

            /// <summary>
            /// The first matching branch wins. Any other IUmpireEvent goes to the rules engine, and
            /// the engine's own return value becomes this method's result, so events the rules
            /// ignore are reported as unhandled.
            /// </summary>
            protected override bool OnHandleEvent(IEvent e)
            {
                if (e is Events.MatchIsWon)
                    OnTransitionRequest(umpire.matchWonState, new StateContext(((Events.MatchIsWon) e).Winner));
                else if (e is Events.GameIsWon)
					OnTransitionRequest(umpire.gameWonState, new StateContext(((Events.GameIsWon) e).Winner));
                else if (e is PointWon)
				{
                    StateContext context = new StateContext(((PointWon) e).Winner);

                    // A won point leads to midGameEndChangeState instead of pointCompleteState
                    // when the end tracker asks for an end change, judged from the current score
                    // card.
                    if (ShouldChangeEnds)
                        OnTransitionRequest(umpire.midGameEndChangeState, context);
                    else
                        OnTransitionRequest(umpire.pointCompleteState, context);
				}
                else if (e is TieBreak)
                    OnTransitionRequest(umpire.tieBreakState, new StateContext(((TieBreak) e).Winner));
                else if (e is SuddenDeath)
                    OnTransitionRequest(umpire.suddenDeathState, new StateContext(((SuddenDeath) e).Winner));
                else if (e is IUmpireEvent)
				{
                    M.Log4Type(typeof(UmpireState)).Debug("{0,20} {1, -20} to the PointsRules", "Passing event:", e.GetType().GetNameAvodingObfuscationWarning());

                    return pointRules.HandleEvent((IUmpireEvent) e);
				}
                else
                    return false;

                return true;
            }
            
            bool ShouldChangeEnds { get { return umpire.endTracker.ShouldChangeEnds(umpire.scoreCard); } }

            /// <summary>
            /// Wires rule-engine notifications to the umpire. Hung and LetService trigger
            /// transitions straight out of this state from inside the engine's processing. Handlers
            /// and getters are attached before Load runs.
            /// </summary>
            void ConfigureRulesEngine()
            {
                pointRules = new PointRules.PointRules();

                pointRules.BadService += p => umpire.OnBadService(p);
                pointRules.BallHit    += p => umpire.OnBallHit(p);
                pointRules.Foul       += umpire.OnFoul;
                pointRules.GoodReturn += p => umpire.OnGoodReturn(p);
                pointRules.GoodService += p => umpire.OnGoodService(p);
                pointRules.Hung += p => OnTransitionRequest(umpire.replayPointState);
                pointRules.LetService += p => OnTransitionRequest(umpire.letServiceState, new StateContext(p));
				pointRules.ServeWhenReady += p => umpire.OnServeWhenReady();
				pointRules.Winner += umpire.OnWinner;

                // Lambdas read the umpire's hitter, receiver and server at call time, so the rules
                // always see the current players rather than those present at construction.
                pointRules.GetHitter   = () => umpire.Hitter;
                pointRules.GetReceiver = () => umpire.Receiver;
                pointRules.GetServer   = () => umpire.playerTracker.Server;

                pointRules.Load();
            }
        }

		class PreparingForNewGameState : UmpireState
		{
			public PreparingForNewGameState(Umpire umpire) : base(umpire, "PreparingForNewGameState") {}
			
			protected override void OnEnter(StateContext context)
			{
				// NewGame runs before the serve prompt, so the Server comparison below reads the
				// tracker's state after it has been set up for the new game.
				umpire.playerTracker.NewGame();
				umpire.OnChangeEnds();

				if (umpire.Server == umpire.playerTracker.Player1)
					umpire.OnTellPlayer1ToServe();
				else
					umpire.OnTellPlayer1ToReceive();   
			}

			protected override bool OnHandleEvent(IEvent e)
			{
				if (e is ReadyToContinue)
					OnTransitionRequest(umpire.pointInProgressState);
				else
					return false;

				return true;
			}
		}

        class SuddenDeathState : UmpireState
        {
			public SuddenDeathState(Umpire umpire) : base(umpire, "SuddenDeathState") {}

			/// <summary>
			/// Follows the same record, notify and display sequence as PointCompleteState, then
			/// announces sudden death instead of offering a replay.
			/// </summary>
			protected override void OnEnter(StateContext context)
			{
				umpire.playerTracker.PointComplete();

				umpire.OnPointComplete();
				umpire.OnUpdateScorers();
				umpire.OnDisplayScoreFor((Player) context.Subject);
                umpire.OnTidyUpAfterPoint();
				umpire.OnSuddenDeath();
			}

            protected override bool OnHandleEvent(IEvent e) 
            {
                if (e is ReadyToContinue)
					OnTransitionRequest(umpire.pointInProgressState);
				else if (e is ChangeServer)
					umpire.OnDisplayServiceOver();
                else
                    return false;

                return true;
            } 
        }

        class TieBreakState : UmpireState
        {
			public TieBreakState(Umpire umpire) : base(umpire, "TieBreakState") {}

			/// <summary>
			/// Unlike the other point-ending states, this one calls OnPointComplete last, after the
			/// tie-break announcement, scorer update, winner display and tidy-up.
			/// </summary>
			protected override void OnEnter(StateContext context)
			{
				umpire.playerTracker.PointComplete();
                umpire.OnTieBreak();

                umpire.OnUpdateScorers();
				umpire.OnDisplayScoreFor((Player) context.Subject);
                umpire.OnTidyUpAfterPoint();
                umpire.OnPointComplete();
			}

            protected override bool OnHandleEvent(IEvent e) 
            {
                if (e is ReadyToContinue)
					OnTransitionRequest(umpire.pointInProgressState);
				else if (e is ChangeServer)
					umpire.OnDisplayServiceOver();
                else
                    return false;

                return true;
            } 
        }

		class WaitingToStartTheMatchState : UmpireState
		{
			public WaitingToStartTheMatchState(Umpire umpire) : base(umpire, "WaitingToStartTheMatchState") {}
			
			/// <summary>
			/// Only sets up the start of the match; the first point begins when ReadyToContinue
			/// arrives.
			/// </summary>
			protected override void OnEnter(StateContext context)
			{
				umpire.OnPrepareToStartTheMatch();
			}

			protected override bool OnHandleEvent(IEvent e) 
			{
				if (e is ReadyToContinue)
					OnTransitionRequest(umpire.pointInProgressState);
				else
					return false;

				return true;
			} 
		}

        class LetServiceState : UmpireState
        {
            public LetServiceState(Umpire umpire) : base(umpire, "LetServiceState") {}

            /// <summary>
            /// The player comes from the context built by the PointRules LetService handler.
            /// Nothing is recorded in the player tracker, so the point is replayed without being
            /// counted.
            /// </summary>
            protected override void OnEnter(StateContext context)
            {
                umpire.OnTidyUpAfterPoint();
                umpire.OnLetService((Player) context.Subject);
            }

            protected override bool OnHandleEvent(IEvent e) 
            {
                if (e is ReadyToContinue)
                    OnTransitionRequest(umpire.pointInProgressState);
                else
                    return false;

                return true;
            } 
        }
    }
}
