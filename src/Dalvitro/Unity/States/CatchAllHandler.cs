using System;

namespace Dalvitro.Unity.States
{
    /// <summary>
    /// Catch all handlers transition target/subject propagation. Instances of this
    /// type always transition whenever an event is fired while registered,
    /// overriding any regular event handler registered within the State.
    /// 
    /// This is useful for error states, or for when you know that any event
    /// that occurs from a particular state should cause the &quot;same&quot;
    /// change, as opposed to registering a case for each event.
    /// </summary>
    public class CatchAllHandler
    {
        private readonly Func<object> subject;

        public CatchAllHandler(State transitionTarget, Func<object> subject = null)
        {
            TransitionTarget = transitionTarget;
            this.subject = subject;
        }

        /// <summary>
        /// The Subject to propagate to the TransitionTarget state when transitioning to it.
        /// </summary>
        public object Subject
        {
            // The subject function runs on each read, so the value passed on reflects the time of
            // the transition, not the time of registration.
            get
            {
                return subject == null ? null : subject();
            }
        }

        /// <summary>
        /// The State to transition to when this EventHandler is triggered.
        /// </summary>
        public State TransitionTarget { get; private set; }
    }
}
