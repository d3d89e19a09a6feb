namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    /// <summary>
    /// Dummy implementation of the <see cref="HV" /> for testing
    /// </summary>
    public sealed class IV : HV
    {
        /// <inheritdoc />
        public Version JB()
        {
            // A parameterless Version is 0.0, so any version comparison treats this adapter as the
            // lowest version.
            return new Version();
        }

        /// <inheritdoc />
        public void KB(string message)
        {
            // Nothing to do here.
        }

        /// <inheritdoc />
        public void LB(string message)
        {
            // Nothing to do here.
        }

        /// <inheritdoc />
        public void MB(string message)
        {
            // Nothing to do here.
        }
    }
}
