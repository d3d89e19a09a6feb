/*
 * Referees a serve as a state machine. Load wires each rule state to the events that move it on,
 * and HandleEvent passes each ILittleHouseEvent to the machine. A good serve goes from ready, to
 * hit, to a near-side bounce, then to the far side, to the net and then the far side, or into the
 * house. In states that define one, an unlisted event goes to the Otherwise target, which is a
 * foul. Entering the ready, foul and house states raises ServeWhenReady, Foul and HouseEntered,
 * and an expiring state left too long raises Hung. Load must run before HandleEvent or Reset,
 * because it creates the machine.
 */
using System;
using Dalvitro.Unity.States;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Events;
using UnityEngine;
using Lanrimex.Core.Diagnostics;
using EventHandler = Dalvitro.Unity.States.EventHandler;
using PausedEvent = Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Events.EventPaused;
using ResumedEvent = Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Events.EventResumed;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Rules
{
    public class LittleHouseRules
    {
        private readonly State ItsAFoul;
        private readonly State ItsAGoodShot;
        private readonly State TheBallIsInTheHouse;
        private readonly State TheBallIsServedAndHasBouncedOnce;
        private readonly State TheBallIsServedAndInMotion;
        private readonly State TheBallIsServedHasBouncedOnceAndThenHitTheNet;
        private readonly State WeAreReadyForService;
        private StateMachine stateMachine;
        public LittleHouseRules()
        {
            ItsAFoul = new RuleState("ItsAFoul");
            // The numbers are the Timer timeouts after which TimeoutCallback fires. ItsAFoul,
            // TheBallIsInTheHouse and WeAreReadyForService never expire.
            ItsAGoodShot = new ExpiringRuleState("ItsAGoodShot", 3, TimeoutCallback);
            TheBallIsInTheHouse = new RuleState("TheBallIsInTheHouse");
            TheBallIsServedAndHasBouncedOnce = new ExpiringRuleState("TheBallIsServedAndHasBouncedOnce", 2, TimeoutCallback);
            TheBallIsServedAndInMotion = new ExpiringRuleState("TheBallIsServedAndInMotion", 2, TimeoutCallback);
            TheBallIsServedHasBouncedOnceAndThenHitTheNet = new ExpiringRuleState("TheBallIsServedHasBouncedOnceAndThenHitTheNet", 2, TimeoutCallback);
            WeAreReadyForService = new RuleState("WeAreReadyForService");
        }
        [LoggerAttribute(LogLevels.All, "/logs/littleHouseRulesStates.log"), LoggerAttribute(LogLevels.All, "/logs/umpireAllInOne.log", namePattern: "[Rules ]"), LoggerAttribute(LogLevels.All, "/logs/rulesStates.log")]
        public class ExpiringRuleState : RuleState
        {
            private readonly Timer timer;
            public ExpiringRuleState(string name, float timeout, Action<string, float> timeoutCallback)
                : base(name)
            {
                timer = new Timer(timeout, () =>
                {
                    timeoutCallback(name, timeout);
                });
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
        /// <summary>
        /// Fluent builder for one state's further rules. Each call registers a handler on the same
        /// state and returns a new builder for it, and Otherwise ends the chain.
        /// </summary>
        private class FollowOnResponse
        {
            private readonly State state;
            public FollowOnResponse(State state)
            {
                this.state = state;
            }
            public FollowOnResponse AndIfThe<TEvent>(State then) where TEvent : ILittleHouseEvent
            {
                state.RegisterEventHandlers(new EventHandler(typeof(TEvent), then));
                return new FollowOnResponse(state);
            }
            public FollowOnResponse Ignore<TEvent>() where TEvent : ILittleHouseEvent
            {
                // Mapping the event back to the same state keeps it from reaching the Otherwise
                // handler.
                state.RegisterEventHandlers(new EventHandler(typeof(TEvent), state));
                return new FollowOnResponse(state);
            }
            public FollowOnResponse OrIfThe<TEvent>(State then) where TEvent : ILittleHouseEvent
            {
                return AndIfThe<TEvent>(then);
            }
            public void Otherwise(State then)
            {
                // A catch-all for any event type not registered on this state.
                var handler = new CatchAllHandler(then);
                state.RegisterCatchAllHandler(handler);
            }
        }
        [LoggerAttribute(LogLevels.All, "/logs/littleHouseRulesStates.log")]
        public class RuleState : State
        {
            public RuleState(string name)
                : base(name)
            {
            }
            /// <summary>
            /// Pause and resume events are answered here and never reach base.HandleEvent, so they
            /// cannot trigger a transition or the Otherwise foul.
            /// </summary>
            public override bool HandleEvent(IEvent @event)
            {
                if (@event is PausedEvent)
                {
                    OnPaused();
                    return true;
                }
                if (@event is ResumedEvent)
                {
                    OnResumed();
                    return true;
                }
                return base.HandleEvent(@event);
            }
            protected virtual void OnPaused()
            {
            }
            protected virtual void OnResumed()
            {
            }
        }
        /// <summary>
        /// Starts a rule chain for one state, either by announcing on entry or by registering the
        /// first event transition.
        /// </summary>
        private class WhenResponse
        {
            private readonly State state;
            public WhenResponse(State state)
            {
                this.state = state;
            }
            public FollowOnResponse Announce(LittleHouseEventHandler rulesEvent)
            {
                // The lambda captures the delegate value passed in. Because += builds a new
                // delegate, handlers subscribed to the matching event after Load are not called,
                // so subscribe before Load.
                state.Entering += (context) =>
                {
                    rulesEvent();
                };
                return new FollowOnResponse(state);
            }
            public FollowOnResponse IfThe<TEvent>(State then) where TEvent : ILittleHouseEvent
            {
                state.RegisterEventHandlers(new EventHandler(typeof(TEvent), then));
                return new FollowOnResponse(state);
            }
        }
        /// <summary>
        /// Each handler field starts as an empty delegate, so invoking it works with no
        /// subscribers, as in TimeoutCallback and the announcements.
        /// </summary>
        private LittleHouseEventHandler foul = delegate
        { };
        private LittleHouseEventHandler houseEntered = delegate
        { };
        private LittleHouseEventHandler hung = delegate
        { };
        private LittleHouseEventHandler inPlay = delegate
        { };
        private LittleHouseEventHandler serveWhenReady = delegate
        { };
        public event LittleHouseEventHandler Foul
        {
            add { foul += value; }
            remove { foul -= value; }
        }
        public event LittleHouseEventHandler HouseEntered
        {
            add { houseEntered += value; }
            remove { houseEntered -= value; }
        }
        public event LittleHouseEventHandler Hung
        {
            add { hung += value; }
            remove { hung -= value; }
        }
        public event LittleHouseEventHandler InPlay
        {
            add { inPlay += value; }
            remove { inPlay -= value; }
        }
        public event LittleHouseEventHandler ServeWhenReady
        {
            add { serveWhenReady += value; }
            remove { serveWhenReady -= value; }
        }
        public bool HandleEvent(ILittleHouseEvent @event)
        {
            // Returns the machine's result for the event. stateMachine is null until Load runs.
            return stateMachine.ReceiveEvent(@event);
        }
        public void Load()
        {
            When(WeAreReadyForService)
                .Announce(serveWhenReady)
                .AndIfThe<PlayerHitsTheBall>(TheBallIsServedAndInMotion)
                    .Otherwise(ItsAFoul);
            When(TheBallIsServedAndInMotion)
                .IfThe<BallHitsTheNearSide>(TheBallIsServedAndHasBouncedOnce)
                    .Otherwise(ItsAFoul);
            // After the near-side bounce, the ball may land on the far side, enter the house, or
            // clip the net first.
            When(TheBallIsServedAndHasBouncedOnce)
                .IfThe<BallHitsTheFarSide>(ItsAGoodShot)
                .OrIfThe<BallEntersTheLittleHouse>(TheBallIsInTheHouse)
                .OrIfThe<BallHitsTheNet>(TheBallIsServedHasBouncedOnceAndThenHitTheNet)
                    .Otherwise(ItsAFoul);
            When(TheBallIsServedHasBouncedOnceAndThenHitTheNet)
                .IfThe<BallHitsTheFarSide>(ItsAGoodShot)
                    .Otherwise(ItsAFoul);
            // Once a shot is good, further far-side and net events are absorbed, while entering
            // the house still moves on.
            When(ItsAGoodShot)
                .IfThe<BallEntersTheLittleHouse>(TheBallIsInTheHouse)
                .Ignore<BallHitsTheFarSide>()
                .Ignore<BallHitsTheNet>()
                    .Otherwise(ItsAFoul);
            // ItsAFoul and TheBallIsInTheHouse get only announcements, and Load registers no
            // transitions out of them.
            When(ItsAFoul)
                .Announce(foul);
            When(TheBallIsInTheHouse)
                .Announce(houseEntered);
            // The machine is built last, after every rule is registered, and starts in
            // WeAreReadyForService.
            stateMachine = new StateMachine(WeAreReadyForService);
        }
        public void Reset()
        {
            stateMachine.Reset();
        }
        private void TimeoutCallback(string name, float timeout)
        {
            // The name and timeout are not used, so any expiring state that times out raises the
            // same Hung event.
            hung();
        }
        private WhenResponse When(State state)
        {
            return new WhenResponse(state);
        }
    }
}
