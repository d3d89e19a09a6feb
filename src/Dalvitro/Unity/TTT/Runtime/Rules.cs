/*
 * Runs the serve-and-return rule states as a state machine. In Configure, each state gets a
 * handler hook, transitions keyed on HAD subtypes, and optional Always or Otherwise branches. Ping
 * feeds observations into the QL machine built from WeAreReadyForService. When a notified state's
 * BC fires, the matching public event is raised with an RFD payload. Timed states raise NTimeout
 * through OnTimerElapsed. Transitions can carry a context from the ServiceContext, StrikeContext
 * or ReturnContext callbacks that the caller assigns. Configure must run before Ping or
 * Reinitialize, because it creates RamMachine.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {

	public sealed partial class Rules : PHD {
        /// <summary>
        /// Each handler field starts as an empty delegate, so raising it with no subscribers does
        /// nothing instead of dereferencing null. The event accessors below only add to or remove
        /// from these fields.
        /// </summary>
        private NKD badServiceHandlers = delegate { };
        private NKD ballReturnedHandlers = delegate { };
        private NKD foulHandlers = delegate { };
        private NKD goodReturnHandlers = delegate { };
        private NKD goodServiceHandlers = delegate { };
        private NKD timeoutHandlers = delegate { };
        private NKD letServiceHandlers = delegate { };
        private NKD readyForServiceHandlers = delegate { };
        private NKD winningShotHandlers = delegate { };

        private readonly ML ItsABadService;
        private readonly ML ItsAFoul;

        private readonly ML ItsAGoodService;
        private readonly ML ItsAGoodReturn;
        private readonly ML ItsALetService;
        
        private readonly ML ItsAWinningShot;
        
        private readonly ML TheBallIsBeingReturned;
        private readonly ML TheBallIsServedAndHasBouncedOnce;
        private readonly ML TheBallIsServedAndInMotion;
        private readonly ML TheBallIsServedHasBouncedOnceAndThenHitTheNet;
        private readonly ML TheBallIsBeingReturnedAndHasHitTheNet;
        
        private readonly ML WeAreReadyForService;

        private QL RamMachine;

        private Func<PFD> returnContext;
        private Func<PFD> strikeContext;
        private Func<PFD> serviceContext;

        /// <summary>
        /// Only the states are built here; their transitions come from Configure. Every timed state
        /// gets OnTimerElapsed as its callback, and ItsAGoodReturn is given 8f where the other
        /// timed states get 5f.
        /// </summary>
        public Rules() {
            ItsABadService = new RulesState( "ItsABadService" );
            ItsAFoul = new RulesState( "ItsAFoul" );
            ItsAGoodService = new TimedRulesState( "ItsAGoodService", 5f, OnTimerElapsed );
            ItsAGoodReturn = new TimedRulesState( "ItsAGoodReturn", 8f, OnTimerElapsed );
            ItsALetService = new RulesState( "ItsALetService" );
            ItsAWinningShot = new RulesState( "ItsAWinningShot" );
            TheBallIsBeingReturned = new TimedRulesState( "TheBallIsBeingReturned", 5f, OnTimerElapsed );
            TheBallIsServedAndHasBouncedOnce = new TimedRulesState( "TheBallIsServedAndHasBouncedOnce", 5f, OnTimerElapsed );
            TheBallIsServedAndInMotion = new TimedRulesState( "TheBallIsServedAndInMotion", 5f, OnTimerElapsed );
            TheBallIsServedHasBouncedOnceAndThenHitTheNet = new TimedRulesState( "TheBallIsServedHasBouncedOnceAndThenHitTheNet", 5f, OnTimerElapsed );
            TheBallIsBeingReturnedAndHasHitTheNet = new TimedRulesState( "TheBallIsBeingReturnedAndHasHitTheNet", 5f, OnTimerElapsed );
            WeAreReadyForService = new RulesState( "WeAreReadyForService" );
        }

        public void Configure() {
            // The lambda reads readyForServiceHandlers each time it runs rather than capturing its
            // current value, so handlers subscribed after Configure are still called. RJD is the
            // only typed transition here, and Otherwise registers ItsABadService through DC with
            // the service context.
            Configure( WeAreReadyForService ).Notify( p => readyForServiceHandlers( p ) ).When<RJD>( TheBallIsServedAndInMotion ).Otherwise( ItsABadService, ServiceContextProvider );
            // Following the registered types, a full exchange runs like this: RJD leads to
            // TheBallIsServedAndInMotion, NJD to TheBallIsServedAndHasBouncedOnce, OJD to
            // ItsAGoodService, QJD to TheBallIsBeingReturned, OJD to ItsAGoodReturn, and QJD back
            // to TheBallIsBeingReturned.
            Configure( TheBallIsServedAndInMotion ).When<NJD>( TheBallIsServedAndHasBouncedOnce ).Or<OJD>( ItsABadService, ServiceContextProvider ).Or<PJD>( ItsABadService, ServiceContextProvider ).Otherwise( ItsABadService, ServiceContextProvider );
            Configure( TheBallIsServedAndHasBouncedOnce ).When<OJD>( ItsAGoodService, ServiceContextProvider ).Or<PJD>( TheBallIsServedHasBouncedOnceAndThenHitTheNet ).Or<QJD>( ItsAFoul, StrikeContextProvider ).Otherwise( ItsABadService, ServiceContextProvider );
            Configure( TheBallIsServedHasBouncedOnceAndThenHitTheNet ).When<OJD>( ItsALetService ).Or<QJD>( ItsAFoul, StrikeContextProvider ).Otherwise( ItsABadService, ServiceContextProvider );
            // Notify is chained before Always, so the bad-service handler is attached to BC ahead
            // of FireAlways. FireAlways then feeds an SJD, which the Always transition maps to
            // ItsAFoul with the service context.
            Configure( ItsABadService ).Notify( p => badServiceHandlers( p ) ).Always( ItsAFoul, ServiceContextProvider );
            Configure( ItsAGoodService ).Notify( p => goodServiceHandlers( p ) ).When<OJD>( ItsAWinningShot, ServiceContextProvider ).Or<MJD>( ItsAWinningShot, ServiceContextProvider ).Or<QJD>( TheBallIsBeingReturned, StrikeContextProvider );
            // ItsALetService, ItsAWinningShot and ItsAFoul get only a handler; no When, Or, Always
            // or Otherwise is registered for them.
            Configure( ItsALetService ).Notify( p => letServiceHandlers( p ) );
            Configure( ItsAWinningShot ).Notify( p => winningShotHandlers( p ) );
            Configure( ItsAFoul ).Notify( p => foulHandlers( p ) );
            // PJD moves to TheBallIsBeingReturnedAndHasHitTheNet. NJD, MJD, PID and QJD all lead
            // to ItsAFoul; QJD carries the strike context and the others carry the return context.
            Configure( TheBallIsBeingReturned ).Notify( p => ballReturnedHandlers( p ) ).When<OJD>( ItsAGoodReturn, ReturnContextProvider ).Or<NJD>( ItsAFoul, ReturnContextProvider ).Or<MJD>( ItsAFoul, ReturnContextProvider ).Or<PJD>( TheBallIsBeingReturnedAndHasHitTheNet ).Or<PID>( ItsAFoul, ReturnContextProvider ).Or<QJD>( ItsAFoul, StrikeContextProvider );
            Configure( TheBallIsBeingReturnedAndHasHitTheNet ).When<OJD>( ItsAGoodReturn, ReturnContextProvider ).Or<NJD>( ItsAFoul, ReturnContextProvider ).Or<MJD>( ItsAFoul, ReturnContextProvider ).Or<QJD>( ItsAFoul, StrikeContextProvider ).Otherwise( ItsAFoul, ReturnContextProvider );
            Configure( ItsAGoodReturn ).Notify( p => goodReturnHandlers( p ) ).When<QJD>( TheBallIsBeingReturned, StrikeContextProvider ).Or<OJD>( ItsAWinningShot, ReturnContextProvider ).Or<MJD>( ItsAWinningShot, ReturnContextProvider );
            // Built last, after every state has its transitions. Until this line runs, RamMachine
            // is null, so Ping or Reinitialize would throw NullReferenceException.
            RamMachine = new QL( (KL)WeAreReadyForService );
        }

        public event NKD NBadService
        {
            add { badServiceHandlers += value; }
            remove { badServiceHandlers -= value; }
        }

        public event NKD NBallReturned
        {
            add { ballReturnedHandlers += value; }
            remove { ballReturnedHandlers -= value; }
        }

        public event NKD NFault
        {
            add { foulHandlers += value; }
            remove { foulHandlers -= value; }
        }

        public event NKD NGoodReturn
        {
            add { goodReturnHandlers += value; }
            remove { goodReturnHandlers -= value; }
        }

        public event NKD NGoodService
        {
            add { goodServiceHandlers += value; }
            remove { goodServiceHandlers -= value; }
        }

        public event NKD NTimeout
        {
            add { timeoutHandlers += value; }
            remove { timeoutHandlers -= value; }
        }

        public event NKD NLetService
        {
            add { letServiceHandlers += value; }
            remove { letServiceHandlers -= value; }
        }

        public event NKD NReadyForService
        {
            add { readyForServiceHandlers += value; }
            remove { readyForServiceHandlers -= value; }
        }

        public event NKD NWin
        {
            add { winningShotHandlers += value; }
            remove { winningShotHandlers -= value; }
        }

        /// <summary>
        /// The caller's HAD is passed on as JL, and the bool from GB is returned unchanged.
        /// </summary>
        public bool Ping( HAD obs ) {
            return RamMachine.GB( (JL)obs );
        }
        
        /// <summary>
        /// Both arguments are ignored. Every timed state shares this callback, and timeout handlers
        /// always receive a null payload.
        /// </summary>
        private void OnTimerElapsed( string a, float b ) {
            timeoutHandlers( null );
        }

        /// <summary>
        /// These three adapt the typed Func&lt;PFD&gt; properties to the Func&lt;object&gt; that IL
        /// and HL take. Each reads its property only when invoked, so the contexts can be assigned
        /// after Configure. A context left null throws NullReferenceException when its provider is
        /// called.
        /// </summary>
        private Func<object> ReturnContextProvider 
        { 
            get { return ProvideReturnContext; } 
        }
        
        private Func<object> StrikeContextProvider 
        { 
            get { return ProvideStrikeContext; }
        }
				
        private Func<object> ServiceContextProvider 
        { 
            get { return ProvideServiceContext; } 
        }

        public Func<PFD> ReturnContext
        {
            get { return returnContext; }
            set { returnContext = value; }
        }

        public Func<PFD> StrikeContext
        {
            get { return strikeContext; }
            set { strikeContext = value; }
        }

        public Func<PFD> ServiceContext
        {
            get { return serviceContext; }
            set { serviceContext = value; }
        }

        public void Reinitialize() {
	        RamMachine.HB();
        }

        private StateConfigurator Configure( ML state ) {
            return new StateConfigurator( state );
        }

        private object ProvideReturnContext() {
            return ReturnContext();
        }

        private object ProvideStrikeContext() {
            return StrikeContext();
        }

        private object ProvideServiceContext() {
            return ServiceContext();
        }

        [NJF( OJF.Default, "/logs/umpireAllInOne.log", false, "[Rules ]" )]
        [NJF( OJF.Default, "/logs/rulesStates.log", false, "" )]
        public class RulesState : ML {
            public RulesState( string name ) : base( name ) {
            }

            /// <summary>
            /// IAD and JAD are handled here and reported as handled by returning true. They never
            /// reach base.UB, so no configured transition sees them; subclasses react through
            /// OnPause and OnResume.
            /// </summary>
            public override bool UB( JL e ) {
                if ( e is IAD ) {
                    OnPause();
                    return true;
                }
                if ( e is JAD ) {
                    OnResume();
                    return true;
                }
                return base.UB( e );
            }

            protected virtual void OnPause() {
            }

            protected virtual void OnResume() {
            }
        }

        [NJF( OJF.Default, "/logs/rulesStates.log", false, "" )]
        [NJF( OJF.Default, "/logs/umpireAllInOne.log", false, "[Rules ]" )]
        public sealed partial class TimedRulesState : RulesState {
            private readonly AH timer;

            protected override void OnPause() {
                timer.KB();
                base.OnPause();
            }

            protected override void OnResume() {
                timer.LB();
                base.OnResume();
            }

            /// <summary>
            /// In each override of TimedRulesState, the timer call runs before the base method.
            /// Here timer.MB runs before base.VB, and timer.NB runs before base.WB.
            /// </summary>
            protected override void VB( NL transition ) {
                timer.MB();
                base.VB( transition );
            }

            protected override void WB( NL transition ) {
                timer.NB();
                base.WB( transition );
            }
        }

        private sealed class StateConfigurator {
            private readonly ML state;

            public StateConfigurator( ML state ) {
                this.state = state;
            }

            /// <summary>
            /// Subscribes to the state's BC. The payload is the transition's BB cast with as, so it
            /// becomes null when the transition is null or BB is not an RFD.
            /// </summary>
            public TransitionConfigurator Notify( NKD handler ) {
                state.BC += transition => {
                    object payload = transition == null ? null : (object)transition.BB;
                    handler( payload as RFD );
                };
                return new TransitionConfigurator( state );
            }

            public TransitionConfigurator When<A>( ML target, Func<object> condition = null ) where A : HAD {
                // Each When or Or call adds one IL holding the observation type, the target and
                // the context provider. Chained calls all add to the same state, in chain order.
                state.EC( new[] { new IL( typeof( A ), target, condition ) } );
                return new TransitionConfigurator( state );
            }
        }

        private sealed class TransitionConfigurator {
            private readonly ML state;

            public TransitionConfigurator( ML state ) {
                this.state = state;
            }

            public TransitionConfigurator When<A>( ML target, Func<object> condition = null ) where A : HAD {
                state.EC( new[] { new IL( typeof( A ), target, condition ) } );
                return new TransitionConfigurator( state );
            }

            public void Always( ML target, Func<object> condition = null ) {
                // Always registers a typed transition on SJD and also attaches FireAlways to BC.
                // FireAlways feeds an SJD back into the same state, which matches the transition
                // just registered, with no outside observation needed.
                state.EC( new[] { new IL( typeof( SJD ), target, condition ) } );
                state.BC += FireAlways;
            }

            public TransitionConfigurator Or<A>( ML target, Func<object> condition = null ) where A : HAD {
                return When<A>( target, condition );
            }

            public void Otherwise( ML target, Func<object> condition = null ) {
                // Unlike the IL entries, the HL passed to DC carries no observation type, only the
                // target and the provider.
                state.DC( new HL( target, condition ) );
            }

            private void FireAlways( NL transition ) {
                state.UB( (JL)new SJD() );
            }
        }
    }
}
