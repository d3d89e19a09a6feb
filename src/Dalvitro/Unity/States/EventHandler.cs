using System;

namespace Dalvitro.Unity.States
{
    /// <summary>
    /// A registration for an event, a target state to transition to, and a subject
    /// to propogate to the target state.
    /// </summary>
    public class EventHandler 
    {
        private readonly Func<object> subject;

        public EventHandler(Type eventType, State transitionTarget, Func<object> subject = null)
        {
            EventType = eventType;
            TransitionTarget = transitionTarget;
            this.subject = subject;
        }

        /// <summary>
        /// The event that this EventHandler handles.
        /// </summary>
        public Type EventType { get; private set; }

        /// <summary>
        /// The Subject to propagate to the TransitionTarget state when transitioning to it.
        /// </summary>
        public object Subject
        {
            get
            {
                // Evaluated lazily on each read, and null when no subject function was given.
                return subject == null ? null : subject();
            }
        }

        /// <summary>
        /// The State to transition to when this EventHandler is triggered.
        /// </summary>
        public State TransitionTarget { get; private set; }

        public override string ToString()
        {
            // This prints the subject function itself, not its result, so ToString never runs it.
            return string.Format("EventType: [{0}], TransitionTarget: [{1}], Subject: [{2}]", EventType, TransitionTarget.Name, subject ?? (object)"<none>");
        }
    }
}
