namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Dummy implementation of the <see cref="WV"/> for testing
    /// </summary>
    public sealed class XV : WV
    {
        /// <inheritdoc />
        public void QJ()
        {
        }

        /// <inheritdoc />
        public void RJ()
        {
        }
    }
}
