namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Dummy/test implementation of <see cref="NH" />.
    /// </summary>
    public sealed class TW : NH
    {
        /// <inheritdoc />
        public void LN(float value)
        {
            // Nothing to do here.
        }

        /// <inheritdoc />
        public void MN(float value)
        {
            // Nothing to do here.
        }
    }
}
