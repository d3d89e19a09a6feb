using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Cancellation flag for a running Chain; it only records a request and stops nothing
    /// itself.
    /// </summary>
    public sealed class ChainToken : IDisposable
    {
        private bool disposed;

        public ChainToken() { }

        public bool IsCancelled { get { return disposed; } private set { disposed = value; } }

        public void Cancel() => Dispose();

        public void Dispose() => IsCancelled = true;
    }
}
