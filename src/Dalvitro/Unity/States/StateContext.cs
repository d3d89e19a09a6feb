namespace Dalvitro.Unity.States
{
    /// <summary>
    /// Propogated and subjectable part of a state machine.
    /// </summary>
    public class StateContext
    {
        /// <summary>
        /// The subject can be null, and the machine passes a null context on Reset.
        /// </summary>
        public StateContext(object subject = null)
        {
            Subject = subject;
        }

        public object Subject { get; private set; }
    }
}
