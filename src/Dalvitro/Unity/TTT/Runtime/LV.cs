namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    /// <summary>
    /// Dummy implementation of the <see cref="KV"/> for testing
    /// </summary>
    public sealed class LV : KV
    {
        /// <inheritdoc />
        public void BB(System.Action callback)
        {
        }

        /// <inheritdoc />
        public void CB(Action callback)
        {
        }

        /// <inheritdoc />
        public void DB(System.Action callback)
        {
        }

        /// <inheritdoc />
        public void EB()
        {
        }

        /// <inheritdoc />
        public void Dispose()
        {
        }
    }
}
