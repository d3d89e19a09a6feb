using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Cancellation flag for a running LC chain; it only records a request and stops nothing
    /// itself.
    /// </summary>
    public sealed class YB : IDisposable
    {
        private bool disposed;

        public YB() { }

        public bool BB { get { return disposed; } private set { disposed = value; } }

        public void CB() => Dispose();

        public void Dispose() => BB = true;
    }
}
