namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    /// <summary>
    /// Dummy implementation of the <see cref="MV" /> for testing
    /// </summary>
    public sealed class NV : MV
    {
        /// <inheritdoc />
        public event System.Action AB;

        /// <inheritdoc />
        public event System.Action BB;

        /// <inheritdoc />
        public event System.Action<string> CB;

        /// <inheritdoc />
        public void DB()
        {
        }

        /// <inheritdoc />
        public void EB()
        {
        }

        /// <inheritdoc />
        public void FB(string value)
        {
        }

        /// <inheritdoc />
        public void GB(string value)
        {
        }

        /// <inheritdoc />
        public void Dispose()
        {
        }
    }
}
