namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Dummy implementation of <see cref="OV"/> for testing.
    /// </summary>
    public sealed class PV : OV
    {
        /// <inheritdoc />
        public bool EB()
        {
            // Returning false for both checks makes callers take the path where nothing is
            // available.
            return false;
        }

        /// <inheritdoc />
        public bool FB
        {
            get { return false; }
        }

        /// <inheritdoc />
        public void Dispose()
        {
        }

        /// <inheritdoc />
        public void GB(FX message)
        {
        }

        /// <inheritdoc />
        public BW HB()
        {
            // Callers must handle a null result, because this adapter never returns an instance.
            return null;
        }

        /// <inheritdoc />
        public void IB()
        {
        }
    }
}
