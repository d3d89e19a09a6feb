namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Dummy implementation of <see cref="AV"/> for testing.
    /// </summary>
    public sealed class BV : AV
    {
        /// <inheritdoc />
        public void Dispose()
        {
        }

        /// <inheritdoc />
        public void DB()
        {
        }

        /// <inheritdoc />
        public void CB(float value)
        {
        }
    }
}
