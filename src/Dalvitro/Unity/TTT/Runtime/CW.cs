namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    /// <summary>
    /// Dummy/test implementation of <see cref="BW" />.
    /// </summary>
    public sealed class CW : BW
    {
        /// <inheritdoc />
        public void Dispose()
        {
        }

        /// <inheritdoc />
        public void FB(System.Action callback)
        {
            // The callback runs at once on the calling thread, so code waiting on it continues
            // within the same call.
            callback();
        }
    }
}
