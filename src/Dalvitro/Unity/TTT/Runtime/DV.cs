namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Dummy implementation of the <see cref="CV"/> for testing
    /// </summary>
    public sealed class DV : CV
    {
        /// <inheritdoc />
        public void BB()
        {
        }

        /// <inheritdoc />
        public bool CB
        {
            // Always reporting true lets callers gated on this check proceed during tests without
            // a real backend.
            get { return true; }
        }
    }
}
