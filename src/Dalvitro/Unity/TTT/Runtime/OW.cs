namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Dummy implementation of the <see cref="MW"/> for testing
    /// </summary>
    public sealed class OW : MW
    {
        /// <inheritdoc />
        public void SJ()
        {
        }

        /// <inheritdoc />
        public void TJ()
        {
        }

        /// <inheritdoc />
        public void UJ()
        {
        }

        /// <inheritdoc />
        public void VJ()
        {
        }

        /// <inheritdoc />
        public void WJ()
        {
        }

        /// <inheritdoc />
        public void XJ()
        {
        }
    }
}
