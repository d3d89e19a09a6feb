using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NullPresenter : IDisposable
    {
        /// <summary>
        /// Exists only to satisfy the model's IDisposable constraint; nothing is held.
        /// </summary>
        public void Dispose()
        {
            // No resources to dispose
        }
    }
}
