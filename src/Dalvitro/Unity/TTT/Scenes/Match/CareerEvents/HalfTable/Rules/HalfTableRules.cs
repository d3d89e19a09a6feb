/*
 * Models a half-table rally as a state machine of named states, wired with a small fluent builder.
 * When picks a state, Announce raises one of the public events on entry, IfThe, AndIfThe and
 * OrIfThe map an event type to the next state, and Otherwise registers a fallback, which is
 * ItsAFoul in every rule here. Load must run before HandleEvent or Reset, because it builds the
 * machine starting in WeAreReadyForService. Most states expire after two or three seconds and then
 * raise Hung. Pause and resume events are absorbed by RuleState, so timers freeze without a
 * transition.
 */
using System;
using Dalvitro.Unity.States;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Events;
using EventHandler = Dalvitro.Unity.States.EventHandler;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Rules
{
    public class HalfTableRules
    {
        /// <summary>
        /// Each event starts with an empty handler, so raising it needs no null check.
        /// </summary>
        public event HalfTableEventHandler Foul = () => { };
        public event HalfTableEventHandler Hung = () => { };
        public event HalfTableEventHandler InPlay = () => { };
        public event HalfTableEventHandler ServeWhenReady = () => { };
        private readonly State ItsAFoul;
        private readonly State ItsAGoodShot;
        private readonly State TheBallHasHitTheFarSideThenTheNet;
        private readonly State TheBallIsBeingReturned;
        private readonly State TheBallIsBeingReturnedAndHasHitTheNet;
        private readonly State TheBallIsReadyToBeReturned;
        private readonly State TheBallIsServedAndHasBouncedOnce;
        private readonly State TheBallIsServedAndInMotion;
        private readonly State TheBallIsServedHasBouncedOnceAndThenHitTheNet;
        private readonly State WeAreReadyForService;
        private StateMachine stateMachine;

        /// <summary>
        /// Flight and bounce states time out after 2 seconds, and waiting for or making a return
        /// after 3. ItsAFoul and WeAreReadyForService have no timer.
        /// </summary>
        public HalfTableRules()
        {
            ItsAFoul = new RuleState("ItsAFoul");
            ItsAGoodShot = new ExpiringRuleState("ItsAGoodService", 2.0f, TimeoutCallback);
            TheBallHasHitTheFarSideThenTheNet = new ExpiringRuleState("TheBallHasHitTheFarSideThenTheNet", 2.0f, TimeoutCallback);
            TheBallIsReadyToBeReturned = new ExpiringRuleState("TheBallIsReadyToBeReturned", 3.0f, TimeoutCallback);
            TheBallIsBeingReturned = new ExpiringRuleState("TheBallIsBeingReturned", 3.0f, TimeoutCallback);
            TheBallIsServedAndHasBouncedOnce = new ExpiringRuleState("TheBallIsServedAndHasBouncedOnce", 2.0f, TimeoutCallback);
            TheBallIsServedAndInMotion = new ExpiringRuleState("TheBallIsServedAndInMotion", 2.0f, TimeoutCallback);
            TheBallIsServedHasBouncedOnceAndThenHitTheNet = new ExpiringRuleState("TheBallIsServedHasBouncedOnceAndThenHitTheNet", 2.0f, TimeoutCallback);
            TheBallIsBeingReturnedAndHasHitTheNet = new ExpiringRuleState("TheBallIsBeingReturnedAndHasHitTheNet", 2.0f, TimeoutCallback);
            WeAreReadyForService = new RuleState("WeAreReadyForService");
        }

        /// <summary>
        /// All transitions are registered on the states before the machine is created on
        /// WeAreReadyForService.
        /// </summary>
        public void Load()
        {
            When(WeAreReadyForService).Announce(ServeWhenReady)
                                      .AndIfThe<PlayerHitsTheBall>(TheBallIsServedAndInMotion)
                                      .Otherwise(ItsAFoul);

            When(TheBallIsServedAndInMotion)
                .IfThe<BallHitsTheNearSide>(TheBallIsServedAndHasBouncedOnce)
                .Otherwise(ItsAFoul);

            // A legal serve runs PlayerHitsTheBall, then BallHitsTheNearSide, then
            // BallHitsTheFarSide into ItsAGoodShot. After the bounce, a net touch still allows a
            // far-side landing, and anything else is a foul.
            When(TheBallIsServedAndHasBouncedOnce)
                .IfThe<BallHitsTheFarSide>(ItsAGoodShot)
                .OrIfThe<BallHitsTheNet>(TheBallIsServedHasBouncedOnceAndThenHitTheNet)
                .Otherwise(ItsAFoul);

            When(TheBallIsServedHasBouncedOnceAndThenHitTheNet)
                .IfThe<BallHitsTheFarSide>(ItsAGoodShot)
                .Otherwise(ItsAFoul);

            // From a good shot, a further far-side hit stays in the same state, a near-side bounce
            // opens the return, and a net touch then needs a near-side bounce.
            When(ItsAGoodShot)
                .IfThe<BallHitsTheFarSide>(ItsAGoodShot)
                .OrIfThe<BallHitsTheNearSide>(TheBallIsReadyToBeReturned)
                .OrIfThe<BallHitsTheNet>(TheBallHasHitTheFarSideThenTheNet)
                .Otherwise(ItsAFoul);

            // ItsAFoul only announces Foul and registers no transitions of its own.
            When(ItsAFoul).Announce(Foul);

            // Entering this state raises InPlay. The player must hit the ball before any other
            // event arrives, or it is a foul.
            When(TheBallIsReadyToBeReturned).Announce(InPlay)
                                            .AndIfThe<PlayerHitsTheBall>(TheBallIsBeingReturned)
                                            .Otherwise(ItsAFoul);

            When(TheBallIsBeingReturned).IfThe<BallHitsTheFarSide>(ItsAGoodShot)
                                        .OrIfThe<BallHitsTheNet>(TheBallIsBeingReturnedAndHasHitTheNet)
                                        .Otherwise(ItsAFoul);

            When(TheBallIsBeingReturnedAndHasHitTheNet).IfThe<BallHitsTheFarSide>(ItsAGoodShot)
                                                       .Otherwise(ItsAFoul);

            When(TheBallHasHitTheFarSideThenTheNet).IfThe<BallHitsTheNearSide>(TheBallIsReadyToBeReturned)
                                                   .Otherwise(ItsAFoul);

            stateMachine = new StateMachine(WeAreReadyForService);
        }

        public void Reset()
        {
            stateMachine.Reset();
        }

        private WhenResponse When(State state)
        {
            return new WhenResponse(state);
        }

        /// <summary>
        /// Requires Load to have run, since stateMachine is null until then.
        /// </summary>
        public bool HandleEvent(IHalfTableEvent @event)
        {
            return stateMachine.ReceiveEvent(@event);
        }

        /// <summary>
        /// Every expiring state that runs out reports Hung, whichever state it was.
        /// </summary>
        private void TimeoutCallback(string name, float timeout)
        {
            Hung();
        }

        /// <summary>
        /// Continues a When chain. Every method registers on the same state, so chained calls only
        /// add handlers to it.
        /// </summary>
        private class FollowOnResponse
        {
            private readonly State state;

            public FollowOnResponse(State state)
            {
                this.state = state;
            }

            public FollowOnResponse AndIfThe<TEvent>(State then) where TEvent : IHalfTableEvent
            {
                state.RegisterEventHandlers(new EventHandler(typeof(TEvent), then));
                return new FollowOnResponse(state);
            }

            /// <summary>
            /// Registers a TransitionTo handler and raises TransitionTo on each entry, so the state
            /// hands over at once to the given state.
            /// </summary>
            public void AndThen(State and)
            {
                state.RegisterEventHandlers(new EventHandler(typeof(TransitionTo), and));
                state.Entering += context => { state.HandleEvent(new TransitionTo()); };
            }

            public FollowOnResponse OrIfThe<TEvent>(State then) where TEvent : IHalfTableEvent
            {
                return AndIfThe<TEvent>(then);
            }

            /// <summary>
            /// Registers a catch-all handler leading to then. In Load it always closes a chain,
            /// after the typed handlers.
            /// </summary>
            public void Otherwise(State then)
            {
                var handler = new CatchAllHandler(then);
                state.RegisterCatchAllHandler(handler);
            }
        }

        /// <summary>
        /// Start of a When chain: Announce for states that raise an event on entry, IfThe for those
        /// that don't.
        /// </summary>
        private class WhenResponse
        {
            private readonly State state;

            public WhenResponse(State state)
            {
                this.state = state;
            }

            public FollowOnResponse Announce(HalfTableEventHandler rulesEvent)
            {
                // The announced event is raised on every entry into the state, not only the first.
                state.Entering += context => { rulesEvent(); };
                return new FollowOnResponse(state);
            }

            public FollowOnResponse IfThe<TEvent>(State then) where TEvent : IHalfTableEvent
            {
                state.RegisterEventHandlers(new EventHandler(typeof(TEvent), then));
                return new FollowOnResponse(state);
            }
        }
        /// <summary>
        /// A rule state with a countdown that starts on entry, stops on leave and follows pause and
        /// resume. When the countdown runs out, it passes the state's name and timeout to
        /// timeoutCallback.
        /// </summary>
        public class ExpiringRuleState : RuleState
        {
            private readonly Timer timer;

            public ExpiringRuleState(string name, float timeout, Action<string, float> timeoutCallback)
                : base(name)
            {
                timer = new Timer(timeout, () => timeoutCallback(name, timeout));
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
        }

        public class RuleState : State
        {
            public RuleState(string name)
                : base(name)
            {
            }

            /// <summary>
            /// Pause and resume are consumed here and reported as handled, so they never reach the
            /// base handlers and cannot fall through an Otherwise into ItsAFoul.
            /// </summary>
            public override bool HandleEvent(IEvent @event)
            {
                if (@event is EventPaused)
                {
                    OnPaused();
                    return true;
                }

                if (@event is EventResumed)
                {
                    OnResumed();
                    return true;
                }

                return base.HandleEvent(@event);
            }

            /// <summary>
            /// Hooks that ExpiringRuleState overrides to pause and resume its timer.
            /// </summary>
            protected virtual void OnPaused()
            {
            }

            protected virtual void OnResumed()
            {
            }
        }
    }
}
