namespace Dalvitro.Unity.TTT.Runtime
{
    /// Null implementation of the device adapter
    public sealed class ZV : YV
    {
        /// <inheritdoc />
        public bool CB()
        {
            // Both device checks report false, so device-specific branches are skipped.
            return false;
        }

        /// <inheritdoc />
        public bool DB()
        {
            return false;
        }
    }
}
