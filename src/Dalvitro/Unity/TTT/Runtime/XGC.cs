/*
 * Builds a rule automaton for a ball in play, from a ready state through a serve, a bounce and a
 * good shot, a net touch or the ball in the house, with a foul as the final state for each of the
 * five nodes that set one. SB links the shared state objects with transitions keyed by OCC types
 * and attaches callbacks, then creates the QL machine. AC feeds transitions into that machine, and
 * YB calls its HB. Subscribers join through the five events, which forward to private delegates
 * that the callbacks and the timed states invoke.
 */
using Dalvitro.Service.Logging.Aspect;
using Dalvitro.Service.StateMachine;
using Dalvitro.Service.StateMachine.Automaton;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed partial class XGC
    {
        /// <summary>
        /// Backing delegates for the events below; the constructor gives each an empty lambda, so
        /// they can be invoked with no subscribers.
        /// </summary>
        private QGC _foul;
        private QGC _ballInTheHouse;
        private QGC _umpireAction;
        private QGC _serve;
        private QGC _readyForService;
        /// <summary>
        /// Each state is created once and the same object is reused by every builder call, so one
        /// state can be the target of several nodes.
        /// </summary>
        private readonly ML _foulState; 
        private readonly ML _goodShotState;
        private readonly ML _inTheHouseState;
        private readonly ML _bouncedOnceState;
        private readonly ML _inMotionState;
        private readonly ML _hitTheNetState;
        private readonly ML _readyState;
        /// <summary>
        /// Unassigned until SB runs.
        /// </summary>
        private QL _machine;

        /// <summary>
        /// The empty lambdas must be set before SB, because the callbacks in SB invoke these fields
        /// directly.
        /// </summary>
        public XGC()
        {
            _foul = () => { };
            _ballInTheHouse = () => { };
            _umpireAction = () => { };
            _serve = () => { };
            _readyForService = () => { };
            _foulState = new UGC("ItsAFoul");
            // The good-shot state gets 3f where the other timed states get 2f; all three timed
            // states report through OnUmpireAction.
            _goodShotState = new WGC(
                "ItsAGoodShot",
                3f,
                OnUmpireAction
            );
            _inTheHouseState = new UGC("TheBallIsInTheHouse");
            _bouncedOnceState = new WGC(
                "TheBallIsServedAndHasBouncedOnce",
                2f,
                OnUmpireAction
            );
            _inMotionState = new WGC(
                "TheBallIsServedAndInMotion",
                2f,
                OnUmpireAction
            );
            _hitTheNetState = new WGC("TheBallIsServedHasBouncedOnceAndThenHitTheNet",
                2f,
                OnUmpireAction
            );
            _readyState = new UGC("WeAreReadyForService");
        }

        /// <summary>
        /// Builds the umpire graph: ready, served in motion, bounced once, then good shot, in the
        /// house or net touch; each node ends in foul by default. Must run before YB or AC, since
        /// it creates _machine.
        /// </summary>
        public void SB() {
            // MakeChild(callback) only adds a handler to the state's BC event; the YCC transition
            // to in-motion is added by the next call.
            CreateNodeBuilder(_readyState)
            .MakeChild(() => _readyForService())
            .MakeChild<YCC>(_inMotionState)
            .SetFinalState(_foulState);

            CreateNodeBuilder(_inMotionState)
            .CreateChild<TCC>(_bouncedOnceState)
            .SetFinalState(_foulState);

            // Bounced once has three exits: SCC to good shot, PCC to in the house and UCC to hit
            // the net.
            CreateNodeBuilder(_bouncedOnceState)
            .CreateChild<SCC>(_goodShotState)
            .FactorChild<PCC>(_inTheHouseState)
            .FactorChild<UCC>(_hitTheNetState)
            .SetFinalState(_foulState);

            CreateNodeBuilder(_hitTheNetState)
            .CreateChild<SCC>(_goodShotState)
            .SetFinalState(_foulState);

            // A good shot loops back to itself on another SCC or UCC, and ends the rally only on
            // PCC.
            CreateNodeBuilder(_goodShotState)
            .CreateChild<PCC>(_inTheHouseState)
            .MakeChild<SCC>()
            .MakeChild<UCC>()
            .SetFinalState(_foulState);

            // Foul and in the house get only a callback and no outgoing transitions here.
            CreateNodeBuilder(_foulState)
            .MakeChild(() => _foul());

            CreateNodeBuilder(_inTheHouseState)
            .MakeChild(() => _ballInTheHouse());

            // The machine starts in the ready state.
            _machine = new QL((KL)_readyState);
        }

        /// <summary>
        /// Subtracting a handler that was never added leaves the delegate as it was; the initial
        /// empty lambda cannot be removed from outside, so the field never becomes null.
        /// </summary>
        public event QGC TB
        {
            add => this._foul += value;
            remove => this._foul -= value;
        }

        public event QGC UB
        {
            add => this._ballInTheHouse += value;
            remove => this._ballInTheHouse -= value;
        }

        public event QGC VB
        {
            add => this._umpireAction += value;
            remove => this._umpireAction -= value;
        }

        public event QGC WB
        {
            add => this._serve += value;
            remove => this._serve -= value;
        }

        public event QGC XB
        {
            add => this._readyForService += value;
            remove => this._readyForService -= value;
        }

        public void YB()
        {
            _machine.HB();
        }

        private NodeBuilder CreateNodeBuilder(ML stateNode)
        {
            return new NodeBuilder(stateNode);
        }

        /// <summary>
        /// The OCC argument is cast to JL and the bool from the machine's GB is returned unchanged.
        /// </summary>
        public bool AC(OCC state)
        {
            return this._machine.GB((JL)state);
        }

        /// <summary>
        /// Action name and time are ignored; every timed state raises the same event.
        /// </summary>
        private void OnUmpireAction(string action, float time)
        {
            _umpireAction();
        }

        /// <summary>
        /// Each call adds one IL built from typeof(T), the target state and null to the state
        /// through EC.
        /// </summary>
        private sealed class TransitionBuilder
        {
            private readonly ML _state;

            public TransitionBuilder(ML state)
            {
                _state = state;
            }

            /// <summary>
            /// Returns a new builder over the same state, so chained calls add to one node.
            /// </summary>
            public TransitionBuilder MakeChild<T>(ML target) where T : OCC
            {
                // The transition type is passed as a Type, so only the generic argument identifies
                // which transition triggers this edge.
                _state.EC(new[] { new IL(typeof(T), target, null) });
                return new TransitionBuilder(_state);
            }

            public TransitionBuilder MakeChild<T>() where T : OCC
            {
                // Self transition: the state re-enters itself.
                _state.EC(new[] { new IL(typeof(T), _state, null) });
                return new TransitionBuilder(_state);
            }

            public TransitionBuilder FactorChild<T>(ML target) where T : OCC
            {
                // Same as MakeChild<T>(target).
                return MakeChild<T>(target);
            }

            /// <summary>
            /// The foul state is wrapped in an HL and handed to DC; this returns void, so it ends a
            /// chain.
            /// </summary>
            public void SetFinalState(ML finalState)
            {
                var automatonState = new HL(finalState, null);
                _state.DC(automatonState);
            }
        }

        private sealed class NodeBuilder
        {
            private readonly ML _state;

            public NodeBuilder(ML state)
            {
                _state = state;
            }

            /// <summary>
            /// The callback ignores the transition argument; each call adds another handler, so
            /// running SB twice would invoke the callback twice and add every transition again.
            /// </summary>
            public TransitionBuilder MakeChild(QGC callback)
            {
                // The handler is added to BC and is not removed anywhere in this class.
                _state.BC += transition =>
                {
                    callback();
                };

                return new TransitionBuilder(_state);
            }

            public TransitionBuilder CreateChild<T>(ML target) where T : OCC
            {
                // Same edge as TransitionBuilder.MakeChild<T>(target), used as the first link of a
                // chain.
                _state.EC(new[] { new IL(typeof(T), target, null) });
                return new TransitionBuilder(_state);
            }
        }

        [NJF(OJF.Other, "/logs/littleHouseRulesStates.log", false, "")]
        public class UGC : ML
        {
            public UGC(string name) : base(name)
            {
            }

            /// <summary>
            /// WCC and XCC are consumed by every state, so they never cause a transition.
            /// </summary>
            public override bool UB(JL transition)
            {
                // WCC is tested before XCC, and any other transition goes to base.UB.
                if (transition is WCC)
                {
                    OnUmpireActionError();
                    return true;
                }

                if (transition is XCC)
                {
                    OnUmpireActionServeError();
                    return true;
                }

                return base.UB(transition);
            }

            /// <summary>
            /// Empty here; WGC overrides both hooks to notify its tracker.
            /// </summary>
            protected virtual void OnUmpireActionError()
            {
            }

            protected virtual void OnUmpireActionServeError()
            {
            }
        }

        [NJF(OJF.Other, "/logs/littleHouseRulesStates.log", false, "")]
        [NJF(OJF.Other, "/logs/umpireAllInOne.log", false, "[Rules ]")]
        [NJF(OJF.Other, "/logs/rulesStates.log", false, "")]
        public sealed partial class WGC : UGC
        {
            private readonly AH _tracker;

            /// <summary>
            /// The tracker is started on entry and stopped on exit.
            /// </summary>
            protected override void VB(NL transition)
            {
                // The tracker is called before the base handler in VB, WB and both error hooks.
                _tracker.MB();
                base.VB(transition);
            }

            protected override void WB(NL transition)
            {
                _tracker.NB();
                base.WB(transition);
            }

            protected override void OnUmpireActionError()
            {
                // A WCC in a timed state calls the tracker's KB, and an XCC calls LB.
                _tracker.KB();
                base.OnUmpireActionError();
            }

            protected override void OnUmpireActionServeError()
            {
                _tracker.LB();
                base.OnUmpireActionServeError();
            }
        }
    }
}
