/*
 * Releases a HandleKey in HandleRegistry when disposed. The disposed flag makes later Dispose
 * calls do nothing, so the key is released once.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ReleaseHandle : IDisposable
    {
        private readonly HandleKey key;
        private bool disposed;

        protected internal ReleaseHandle(HandleKey key)
        {
            this.key = key;
        }

        public void Dispose()
        {
            if (disposed)
                return;

            disposed = true;
            HandleRegistry.Instance.Release(key);
        }
    }
}
