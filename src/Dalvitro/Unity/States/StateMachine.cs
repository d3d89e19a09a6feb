using System;

namespace Dalvitro.Unity.States
{
    /// <summary>
    /// Drives one current state at a time. Events go first to catchAllState, which for the public
    /// constructor is a NullState that always declines.
    /// </summary>
    public class StateMachine
    {
        /// <summary>
        /// currentState stays null until a transition happens, so ReceiveEvent returns false until
        /// then.
        /// </summary>
        public StateMachine(IState initialState)
            : this(initialState, new NullState())
        {
        }

        /// <summary>
        /// Invoked right before entering a new state (after exiting the current state) 
        /// </summary>
        /// <value>The entering new state.</value>
        public event Action<IState> EnteringNewState
        {
            add
            {
                enteringNewState += value;
            }
            remove
            {
                enteringNewState -= value;
            }
        }

        /// <summary>
        /// Receives the event, relaying it to the current state (if one exists).
        /// </summary>
        /// <returns><c>true</c> if the current state has a handler for the event; otherwise, <c>false</c>.</returns>
        /// <param name="event">The event to receive.</param>
        public bool ReceiveEvent(IEvent @event)
        {
            if (catchAllState == null)
            {
                return false;
            }

            if (catchAllState.HandleEvent(@event))
            {
                return true;
            }

            if (currentState == null)
            {
                return false;
            }

            return currentState.HandleEvent(@event);
        }

        /// <summary>
        /// Resets the state machine to its initial state. If the state machine is
        /// already in its initial state, no action is taken, and the leave/enter methods
        /// of the state are not called.
        /// </summary>
        public void Reset()
        {
            // This is a reference comparison, so if no transition has happened yet, Reset enters
            // the initial state.
            if (currentState == initialState)
            {
                return;
            }

            // The null context reaches Leave and Enter as-is, so states must accept a null
            // context.
            TransitionTo(initialState, null);
        }

        public IState CurrentState
        {
            get
            {
                return currentState;
            }
        }

        /// <summary>
        /// Makes the passed state the current state without following standard execution guidelines.
        /// </summary>
        /// <param name="state">State to enter.</param>
        /// <param name="context">Context to pass to state's enter method.</param>
        public void GoDirectToState(IState state, StateContext context = null)
        {
            // This is the same transition path as an event-driven one: leave, reroute, notify,
            // enter.
            TransitionTo(state, context);
        }

        StateMachine(IState initialState, IState catchAllState)
        {
            this.initialState = initialState;
            this.catchAllState = catchAllState;
        }

        void TransitionTo(IState state, StateContext context)
        {
            if (currentState != null)
            {
                // The subscription is removed before Leave, so a transition requested from inside
                // Leave is not handled by this machine.
                currentState.TransitionRequest -= TransitionTo;
                currentState.Leave(context);
            }

            currentState = state;
            // The subscription is made before Enter, so a state may request a transition from
            // within its own Enter. That nested transition runs before the outer Enter returns.
            currentState.TransitionRequest += TransitionTo;

            // Listeners hear about the new state after the old one has left but before the new one
            // has entered.
            enteringNewState(currentState);
            currentState.Enter(context);
        }

        /// <summary>
        /// A state that does nothing and handles no events. It sits in the catch-all slot so that
        /// ReceiveEvent always falls through to the current state.
        /// </summary>
        private class NullState : IState
        {
            /// <summary>
            /// Invoked when initially entering the state;
            /// </summary>
            public event StateEventHandler Entering
            {
                add
                {
                    entering += value;
                }
                remove
                {
                    entering -= value;
                }
            }

            /// <summary>
            /// Invoked when leaving the state.
            /// </summary>
            public event StateEventHandler Leaving
            {
                add
                {
                    leaving += value;
                }
                remove
                {
                    leaving -= value;
                }
            }

            /// <summary>
            /// The handler to invoke when the state wants to initiate a transition 
            /// to another state. This is set by its parent state machine when entering
            /// a new state. The state machine handles the event and propogates the
            /// subject, if any.
            /// </summary>
            public event TransitionRequest TransitionRequest
            {
                add
                {
                    transitionRequest += value;
                }
                remove
                {
                    transitionRequest -= value;
                }
            }

            /// <summary>
            /// The name of the state. Used for debug purposes.
            /// </summary>
            public string Name
            {
                get
                {
                    return "Null State";
                }
            }

            public void Enter(StateContext context) {}

            public bool HandleEvent(IEvent @event)
            {
                return false;
            }

            public void Leave(StateContext context) {}

            public void Recover(StateContext context) {}

            public void RegisterCatchAllHandler(CatchAllHandler catchAllHandler) {}

            public void RegisterEventHandlers(params EventHandler[] eventHandlers) {}

            private StateEventHandler entering = (a) => { };
            private StateEventHandler leaving = (a) => { };
            private TransitionRequest transitionRequest = (a, b) => { };
        }

        private readonly IState catchAllState;
        private readonly IState initialState;
        private IState currentState;
        private Action<IState> enteringNewState = (a) => { };
    }
}
