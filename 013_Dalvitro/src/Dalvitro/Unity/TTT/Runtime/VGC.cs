using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Base of the screen controllers: holds the view that drives them (RD), which the view sets
    /// on itself. AE ends the screen by disposing the view, which disposes this controller in turn.
    /// </summary>
    public abstract class VGC<A> : IDisposable where A : class, IDisposable
    {
        private bool disposed;

        protected VGC(bool onInitialize)
        {
        }

        public A RD { get; set; }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            QD();
        }

        protected void AE()
        {
            if (RD != null)
            {
                RD.Dispose();
            }
            Dispose();
        }

        protected virtual void QD()
        {
        }
    }
}
