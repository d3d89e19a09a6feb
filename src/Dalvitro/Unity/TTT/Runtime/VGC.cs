using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Base of the screen controllers, the twin of ZYB: it holds the view that drives it (View),
    /// which the view sets on itself. When the flag is set the controller owns the view, and
    /// AutoDisposeIfRequired ends the screen by disposing it, which disposes this controller in turn.
    /// </summary>
    public abstract class VGC<A> : IDisposable where A : class, IDisposable
    {
        private readonly bool ownsView;
        private bool disposed;

        protected VGC(bool onInitialize)
        {
            ownsView = onInitialize;
        }

        public A View { get; set; }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            OnDispose();
        }

        protected void AutoDisposeIfRequired()
        {
            if (!ownsView || disposed)
            {
                return;
            }
            DisposableExtensions.SafeDispose(View);
        }

        protected virtual void OnDispose()
        {
        }
    }
}
