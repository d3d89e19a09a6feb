using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.States
{
    /// <summary>
    /// A base state that maps event types to target states. It never changes state itself, but asks
    /// its machine to through TransitionRequest.
    /// </summary>
    public abstract class State : IState
    {
        protected State(string name)
        {
            this.name = name;
            eventHandlers = new List<EventHandler>();
        }

        /// <summary>
        /// Invoked when initially entering the state;
        /// </summary>
        public event StateEventHandler Entering
        {
            add
            {
                // The backing delegates start as no-op lambdas, so invoking them needs no null
                // check.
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
                return name;
            }
        }

        public void Enter(StateContext context)
        {
            M.Log4(this).Debug("{0,20} {1}", "Entering state:", name);

            // The subclass hook runs before outside subscribers, so they see the state already set
            // up.
            OnEnter(context);
            entering(context);
        }

        public void Leave(StateContext context)
        {
            OnLeave(context);
            leaving(context);
        }

        public virtual bool HandleEvent(IEvent @event)
        {
            Type eventType = @event.GetType();

            // Matching is on the exact runtime type, so handlers registered for a base type or
            // interface never match.
            EventHandler[] registeredHandlers = eventHandlers.Where(x => x.EventType == eventType).ToArray();

            if (registeredHandlers.Length == 0)
            {
                // The catch-all is used only when no specific handler matches. It does not
                // override them, despite the summary.
                if (catchAllHandler != null)
                {
                    M.Log4(this).Debug("{0,20} {1} (with the CatchAllHandler)", "Handling event:", eventType.GetNameAvodingObfuscationWarning());
                    // Called even when the target is this state, so unlike the branch below it can
                    // re-enter the same state.
                    transitionRequest(catchAllHandler.TransitionTarget, new StateContext(catchAllHandler.Subject));
                }
                else
                {
                    M.Log4(this).Debug("{0,20} {1}", "Ignoring event:", eventType.GetNameAvodingObfuscationWarning());
                    return false;
                }
            }
            else
            {
                if (registeredHandlers.Length > 1)
                {
                    M.Log4(this).Warn("State [{0}] has {1} handlers for event [{2}]. Only processing the first registration.", name, registeredHandlers.Length, eventType.GetFullNameAvodingObfuscationWarning());
                }

                // Only the first registration counts, in the order handlers were registered.
                EventHandler eventHandler = registeredHandlers[0];

                M.Log4(this).Debug("{0,20} {1, -20}", "Handling event:", eventType.GetNameAvodingObfuscationWarning());

                // A self-targeted handler still counts as handled and returns true, but no leave
                // or enter happens.
                if (eventHandler.TransitionTarget == this)
                {
                    M.Log4(this).Debug("{0,20}", "Remaining in current state.");
                }
                else
                {
                    transitionRequest(eventHandler.TransitionTarget, new StateContext(eventHandler.Subject));
                }
            }

            return true;
        }

        /// <summary>
        /// Registers a catch all event handler. This event handler will be fired
        /// for all events, overriding any registered specific event handlers. Set it to
        /// null to remove the registration.
        /// </summary>
        /// <param name="catchAllHandler">The handler.</param>
        public void RegisterCatchAllHandler(CatchAllHandler catchAllHandler)
        {
            this.catchAllHandler = catchAllHandler;
        }

        /// <summary>
        /// Registers an event handler to this state, causing the state represented by the 
        /// handler's TransitionTarget property to become active in the case that the event
        /// in the EventHandler is reached.
        /// </summary>
        /// <param name="eventHandlers">The event handlers.</param>
        public void RegisterEventHandlers(params EventHandler[] eventHandlers)
        {
            // Handlers are added, never replaced. Registering the same event type again only adds
            // a warning, because the first one still wins.
            this.eventHandlers.AddRange(eventHandlers);
        }

        public override string ToString()
        {
            return string.Format("Name: {0}", name);
        }

        protected virtual void OnEnter(StateContext context) {}

        protected virtual void OnLeave(StateContext context) {}

        private readonly List<EventHandler> eventHandlers;
        private readonly string name;
        private StateEventHandler entering = (a) => { };
        private StateEventHandler leaving = (a) => { };
        private TransitionRequest transitionRequest = (a, b) => { };
        private CatchAllHandler catchAllHandler = null;
    }
}
