namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Dummy/test implementation of <see cref="NullSceneNode" />.
    /// </summary>
    public sealed class TW : NullSceneNode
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
