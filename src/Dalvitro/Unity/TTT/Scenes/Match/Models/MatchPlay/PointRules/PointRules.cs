/*
 * Referees one table-tennis point as a state machine fed with IUmpireEvent objects. Load wires
 * each state's transitions through the private When, Announce and IfThe builders, then creates the
 * machine starting at WeAreReadyForService; HandleEvent and Reset both need Load to have run
 * first. Entering an announcing state raises one of the public events with the player taken from
 * the transition context, so subscribers hear verdicts such as good service, foul or winner.
 * Expiring states run a timer while current and raise Hung when it fires, and pause or resume
 * events freeze those timers.
 */
using System;
using Dalvitro.Unity.States;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.PointRules.Events;
using Lanrimex.Core.Diagnostics;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.PointRules
{
	using States;
    
    namespace Events
    {
    	/// <summary>
    	/// Every RuleState intercepts MatchPaused and MatchResumed before its own transition
    	/// handlers see them.
    	/// </summary>
    	public class MatchPaused : IUmpireEvent {}
    	public class MatchResumed : IUmpireEvent {}

		public class ChangeServer : IUmpireEvent {}
        public class ChangeEnds : IUmpireEvent {}
        public class GameIsOver : IUmpireEvent {}
        public class GameSummaryHasBeenDisplayed : IUmpireEvent {}
        public class HitterHitsTheBall : IUmpireEvent {}
    	public class MatchIsOver : IUmpireEvent {}

    	public class PointWon : IUmpireEvent
    	{
    		public IPlayer Winner { get; private set; }
    		public PointWon(IPlayer winner)
    		{
    			Winner = winner;
    		}
    	}

    	public class ReadyToContinue : IUmpireEvent {}

    	public class SuddenDeath : IUmpireEvent
    	{
    		public IPlayer Winner { get; private set; }
    		public SuddenDeath(IPlayer winner)
    		{
    			Winner = winner;
    		}
    	}

    	public class TieBreak : IUmpireEvent
    	{
    		public IPlayer Winner { get; private set; }
    		public TieBreak(IPlayer winner)
    		{
    			Winner = winner;
    		}
    	}

    	public class BallGoesOutOfBounds : IUmpireEvent {}
    	public class BallHitsTheHittersSideOfTheTable : IUmpireEvent {}
    	public class BallHitsTheReceiversSideOfTheTable : IUmpireEvent {}
    	public class BallHitsTheNet : IUmpireEvent {}
    	public class ReceiverHitsTheBall : IUmpireEvent {}
    	public class ServerHitsTheBall : IUmpireEvent {}
    	/// <summary>
    	/// FollowOnResponse.AndThen raises TransitionTo internally to leave a state the moment it
    	/// is entered.
    	/// </summary>
    	public class TransitionTo : IUmpireEvent {}
    }

	public class PointRules : IEventConsumer
    {
		#region shared events - called when a state is entered
		
		public event PointRulesEventHandler BadService
		{
			add { badService += value; }
			remove { badService -= value; }
		}
		public event PointRulesEventHandler BallHit
		{
			add { ballHit += value; }
			remove { ballHit -= value; }
		}
		public event PointRulesEventHandler Foul
		{
			add { foul += value; }
			remove { foul -= value; }
		}
		public event PointRulesEventHandler GoodReturn
		{
			add { goodReturn += value; }
			remove { goodReturn -= value; }
		}
		public event PointRulesEventHandler GoodService
		{
			add { goodService += value; }
			remove { goodService -= value; }
		}
		public event PointRulesEventHandler Hung
		{
			add { hung += value; }
			remove { hung -= value; }
		}
		public event PointRulesEventHandler LetService
		{
			add { letService += value; }
			remove { letService -= value; }
		}
		public event PointRulesEventHandler ServeWhenReady
		{
			add { serveWhenReady += value; }
			remove { serveWhenReady -= value; }
		}
		public event PointRulesEventHandler Winner
		{
			add { winner += value; }
			remove { winner -= value; }
		}

		/// <summary>
		/// Each backing delegate starts as a no-op so states can raise it without checking for
		/// subscribers.
		/// </summary>
		private PointRulesEventHandler badService = player => { };
		private PointRulesEventHandler ballHit = player => { };
		private PointRulesEventHandler foul = player => { };
		private PointRulesEventHandler goodReturn = player => { };
		private PointRulesEventHandler goodService = player => { };
		private PointRulesEventHandler hung = player => { };
		private PointRulesEventHandler letService = player => { };
		private PointRulesEventHandler serveWhenReady = player => { };
		private PointRulesEventHandler winner = player => { };
		
		#endregion

		#region Classes and Interfaces /////////////////////////////////////////

		[Logger(LogLevels.Debug, "/logs/rulesStates.log", false, "")]
		[Logger(LogLevels.Debug, "/logs/umpireAllInOne.log", false, "[Rules ]")]
		public class RuleState : State
		{
			public RuleState(string name) : base(name) {}

			/// <summary>
			/// Pause and resume return true here without reaching base.HandleEvent, so they never
			/// trigger a transition, not even a catch-all.
			/// </summary>
			public override bool HandleEvent(IEvent @event)
			{
				if (@event is MatchPaused)
				{
					OnPaused();
					return true;
				}
				if (@event is MatchResumed)
				{
					OnResumed();
					return true;
				}
				return base.HandleEvent(@event);
			}

			protected virtual void OnPaused() {}
			protected virtual void OnResumed() {}
		}

		[Logger(LogLevels.Debug, "/logs/rulesStates.log", false, "")]
		[Logger(LogLevels.Debug, "/logs/umpireAllInOne.log", false, "[Rules ]")]
		public class ExpiringRuleState : RuleState
		{
			private readonly Timer timer;

			public ExpiringRuleState(string name, float timeout, Action<string, float> timeoutCallback)
				: base(name)
			{
				timer = new Timer(timeout, () => timeoutCallback(name, timeout));
			}

			protected override void OnPaused()
			{
				timer.Pause();
				base.OnPaused();
			}

			protected override void OnResumed()
			{
				timer.Resume();
				base.OnResumed();
			}

			protected override void OnEnter(StateContext context)
			{
				timer.Start();
				base.OnEnter(context);
			}

			protected override void OnLeave(StateContext context)
			{
				timer.Stop();
				base.OnLeave(context);
			}
		}

		#endregion
		
		#region Fields /////////////////////////////////////////////////////////

		private readonly State ItsABadService;
        private readonly State ItsAFoul;
		private readonly State ItsAGoodService;
        private readonly State ItsAGoodReturn;
		private readonly State ItsALetService;
        private readonly State ItsAWinningShot;
        private readonly State TheBallIsBeingReturned;
        private readonly State TheBallIsServedAndHasBouncedOnce;
        private readonly State TheBallIsServedAndInMotion;
        private readonly State TheBallIsServedHasBouncedOnceAndThenHitTheNet;
        private readonly State TheBallIsBeingReturnedAndHasHitTheNet;
        private readonly State WeAreReadyForService;
        
        private StateMachine stateMachine;

        #endregion

        #region Constructors ///////////////////////////////////////////////////

        /// <summary>
        /// ItsABadService, ItsAFoul, ItsALetService, ItsAWinningShot and WeAreReadyForService have
        /// no timer. The other seven expire after 5, or 8 for ItsAGoodReturn, in whatever unit
        /// Timer uses, and each expiry goes to TimeoutCallback.
        /// </summary>
        public PointRules()
        {
        	ItsABadService = new RuleState("ItsABadService");
        	ItsAFoul = new RuleState("ItsAFoul");
        	ItsAGoodService = new ExpiringRuleState("ItsAGoodService", 5f, TimeoutCallback);
        	ItsAGoodReturn = new ExpiringRuleState("ItsAGoodReturn", 8f, TimeoutCallback);
        	ItsALetService = new RuleState("ItsALetService");
        	ItsAWinningShot = new RuleState("ItsAWinningShot");
        	TheBallIsBeingReturned = new ExpiringRuleState("TheBallIsBeingReturned", 5f, TimeoutCallback);
        	TheBallIsServedAndHasBouncedOnce = new ExpiringRuleState("TheBallIsServedAndHasBouncedOnce", 5f, TimeoutCallback);
        	TheBallIsServedAndInMotion = new ExpiringRuleState("TheBallIsServedAndInMotion", 5f, TimeoutCallback);
        	TheBallIsServedHasBouncedOnceAndThenHitTheNet = new ExpiringRuleState("TheBallIsServedHasBouncedOnceAndThenHitTheNet", 5f, TimeoutCallback);
        	TheBallIsBeingReturnedAndHasHitTheNet = new ExpiringRuleState("TheBallIsBeingReturnedAndHasHitTheNet", 5f, TimeoutCallback);
        	WeAreReadyForService = new RuleState("WeAreReadyForService");
        }

		#endregion

		#region IEventConsumer Implementation //////////////////////////////////

		/// <summary>
		/// Returns the machine's answer on whether the event was handled; stateMachine is only
		/// assigned by Load.
		/// </summary>
		public bool HandleEvent(IUmpireEvent @event)
		{
			return stateMachine.ReceiveEvent(@event);
		}

		#endregion

		#region Other Methods //////////////////////////////////////////////////

		/// <summary>
		/// Ignores which state expired and raises Hung with no player, so subscribers cannot tell
		/// the states apart.
		/// </summary>
		private void TimeoutCallback(string name, float timeout)
		{
			hung(null);
		}

        public void Load()
        {
			// Entering announces ServeWhenReady; the server's hit starts the serve, and the
			// catch-all charges anything else to the server as a bad service.
			When(WeAreReadyForService)
				.Announce(player => serveWhenReady(player))
				.AndIfThe<ServerHitsTheBall>(TheBallIsServedAndInMotion)
				.Otherwise(ItsABadService, theServer);

			// The serve must bounce on the hitter's own side first; landing straight on the
			// receiver's side or touching the net is a bad service.
			When(TheBallIsServedAndInMotion)
				.IfThe<BallHitsTheHittersSideOfTheTable>(TheBallIsServedAndHasBouncedOnce)
				.OrIfThe<BallHitsTheReceiversSideOfTheTable>(ItsABadService, theServer)
				.OrIfThe<BallHitsTheNet>(ItsABadService, theServer)
				.Otherwise(ItsABadService, theServer);

        	// After that bounce, landing on the receiver's side is a good service, a net touch
        	// defers the verdict to the next bounce, and the receiver striking first is the
        	// receiver's foul.
        	When(TheBallIsServedAndHasBouncedOnce)
				.IfThe<BallHitsTheReceiversSideOfTheTable>(ItsAGoodService, theServer)
				.OrIfThe<BallHitsTheNet>(TheBallIsServedHasBouncedOnceAndThenHitTheNet)
				.OrIfThe<ReceiverHitsTheBall>(ItsAFoul, theReceiver)
				.Otherwise(ItsABadService, theServer);

			// A serve that clips the net and still lands on the receiver's side is a let.
			When(TheBallIsServedHasBouncedOnceAndThenHitTheNet)
				.IfThe<BallHitsTheReceiversSideOfTheTable>(ItsALetService)
				.OrIfThe<ReceiverHitsTheBall>(ItsAFoul, theReceiver)
				.Otherwise(ItsABadService, theServer);

			// Because AndThen feeds TransitionTo on entry, the machine passes straight through to
			// ItsAFoul: subscribers hear BadService and then Foul, with ItsAFoul given theServer.
			When(ItsABadService)
				.Announce(player => badService(player))
				.AndThen(ItsAFoul, theServer);

			// Once served well, a second bounce on the receiver's side or the ball going out wins
			// for the server, and a receiver hit starts the return.
			When(ItsAGoodService)
				.Announce(player => goodService(player))
				.AndIfThe<BallHitsTheReceiversSideOfTheTable>(ItsAWinningShot, theServer)
				.OrIfThe<BallGoesOutOfBounds>(ItsAWinningShot, theServer)
				.OrIfThe<ReceiverHitsTheBall>(TheBallIsBeingReturned, theReceiver);

			// ItsALetService, ItsAWinningShot and ItsAFoul only announce and register no handlers,
			// so they end the point in this wiring.
			When(ItsALetService)
				.Announce(player => letService(player));

			When(ItsAWinningShot)
				.Announce(player => winner(player));

			When(ItsAFoul)
				.Announce(player => foul(player));

			// Each return announces BallHit. Landing on the far side is a good return, while
			// landing on the hitter's side, going out, the hitter striking again or the receiver
			// striking before the bounce is a foul.
			When(TheBallIsBeingReturned)
				.Announce(player => ballHit(player))
				.AndIfThe<BallHitsTheReceiversSideOfTheTable>(ItsAGoodReturn, theHitter)
				.OrIfThe<BallHitsTheHittersSideOfTheTable>(ItsAFoul, theHitter)
				.OrIfThe<BallGoesOutOfBounds>(ItsAFoul, theHitter)
				.OrIfThe<BallHitsTheNet>(TheBallIsBeingReturnedAndHasHitTheNet)
				.OrIfThe<HitterHitsTheBall>(ItsAFoul, theHitter)
				.OrIfThe<ReceiverHitsTheBall>(ItsAFoul, theReceiver);

			// A net-touching return is judged like an ordinary one, but anything unlisted is the
			// hitter's foul.
			When(TheBallIsBeingReturnedAndHasHitTheNet)
				.IfThe<BallHitsTheReceiversSideOfTheTable>(ItsAGoodReturn, theHitter)
				.OrIfThe<BallHitsTheHittersSideOfTheTable>(ItsAFoul, theHitter)
				.OrIfThe<BallGoesOutOfBounds>(ItsAFoul, theHitter)
				.OrIfThe<ReceiverHitsTheBall>(ItsAFoul, theReceiver)
				.Otherwise(ItsAFoul, theHitter);

			// After a good return, the receiver's hit starts the next return, while a second
			// bounce or the ball going out wins for the hitter.
			When(ItsAGoodReturn)
				.Announce(player => goodReturn(player))
				.AndIfThe<ReceiverHitsTheBall>(TheBallIsBeingReturned, theReceiver)
				.OrIfThe<BallHitsTheReceiversSideOfTheTable>(ItsAWinningShot, theHitter)
				.OrIfThe<BallGoesOutOfBounds>(ItsAWinningShot, theHitter);

			// The machine is created only after every state is wired.
			stateMachine = new StateMachine(WeAreReadyForService);
		}

		/// <summary>
		/// Each read returns a new lambda that calls GetHitter only when invoked, so the player is
		/// looked up at transition time rather than during Load; GetHitter must be assigned by
		/// then.
		/// </summary>
		private Func<object> theHitter
		{
			get { return () => GetHitter(); }
		}
		
		private Func<object> theReceiver
		{
			get { return () => GetReceiver(); }
		}
		
		private Func<object> theServer
		{
			get { return () => GetServer(); }
		}

		public Func<IPlayer> GetHitter { get; set; }
		public Func<IPlayer> GetReceiver { get; set; }
		public Func<IPlayer> GetServer { get; set; }

		public void Reset()
        {
        	stateMachine.Reset();
        }

        /// <summary>
        /// Unlike PlayerBehaviour.When, this records no initial state, because Load passes
        /// WeAreReadyForService to the StateMachine itself.
        /// </summary>
        private WhenResponse When(State state)
        {
        	return new WhenResponse(state);
        }

   		private class WhenResponse
        {
			private readonly State state;

			public WhenResponse(State state)
			{
				this.state = state;
			}

			/// <summary>
			/// Runs the handler on every entry. The player is context.Subject when that is a
			/// Player, and null when it is another type or there is no context.
			/// </summary>
			public FollowOnResponse Announce(PointRulesEventHandler rulesEvent)
			{
				state.Entering += context =>
				{
					var player = context == null ? null : context.Subject as Player;
					rulesEvent(player);
				};
				return new FollowOnResponse(state);
			}

			public FollowOnResponse IfThe<TEvent>(State then, Func<object> by = null) where TEvent : IUmpireEvent
			{
				state.RegisterEventHandlers(new EventHandler(typeof(TEvent), then, by));
				return new FollowOnResponse(state);
			}

			public FollowOnResponse AndThe<TEvent>(State then, Func<object> by = null) where TEvent : IUmpireEvent
			{
				return IfThe<TEvent>(then, by);
			}
		}

		private class FollowOnResponse
		{
			private readonly State state;

			public FollowOnResponse(State state)
			{
				this.state = state;
			}

			public FollowOnResponse AndIfThe<TEvent>(State then, Func<object> by = null) where TEvent : IUmpireEvent
			{
				state.RegisterEventHandlers(new EventHandler(typeof(TEvent), then, by));
				return new PointRules.FollowOnResponse(state);
			}

			/// <summary>
			/// Makes the state transient: TransitionTo is registered and then fed on entry, so the
			/// machine moves on to the given state at once; the chain ends here.
			/// </summary>
			public void AndThen(State and, Func<object> by = null)
			{
				state.RegisterEventHandlers(new EventHandler(typeof(TransitionTo), and, by));
				state.Entering += _ => state.HandleEvent(new TransitionTo());
			}

			public FollowOnResponse AndWhen<TEvent>(State then, Func<object> by = null) where TEvent : IUmpireEvent
			{
				return AndIfThe<TEvent>(then, by);
			}

			public FollowOnResponse AndWhenThe<TEvent>(State then, Func<object> by = null) where TEvent : IUmpireEvent
			{
				return AndIfThe<TEvent>(then, by);
			}

			public FollowOnResponse OrIfThe<TEvent>(State then, Func<object> by = null) where TEvent : IUmpireEvent
			{
				return AndIfThe<TEvent>(then, by);
			}

			public void Otherwise(State then, Func<object> by = null)
			{
				var catchAll = new CatchAllHandler(then, by);
				state.RegisterCatchAllHandler(catchAll);
			}
		}

		#endregion
	}
}
