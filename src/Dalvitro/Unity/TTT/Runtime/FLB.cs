namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    /// <summary>
    /// Base for scene parts that listen to the four RuntimeContext.Eventing events. The handlers are added in the
    /// constructor and removed once in Dispose.
    /// </summary>
    public abstract class FLB : IDisposable
    {
        protected FLB()
        {
            RuntimeContext.Eventing.FixedUpdate += this.CF;
            RuntimeContext.Eventing.PreFixedUpdate += this.DF;
            RuntimeContext.Eventing.PreUpdate += this.EF;
            RuntimeContext.Eventing.Update += this.FF;
        }

        public void Dispose()
        {
            if (this.KB) return;
            
            this.KB = true;
            
            RuntimeContext.Eventing.FixedUpdate -= this.CF;
            RuntimeContext.Eventing.PreFixedUpdate -= this.DF;
            RuntimeContext.Eventing.PreUpdate -= this.EF;
            RuntimeContext.Eventing.Update -= this.FF;
            
            // BF runs after the handlers have been removed, so subclasses clean up with no further
            // callbacks arriving. It runs only once.
            this.BF();
        }

        protected virtual void BF()
        {
        }

        protected virtual void CF()
        {
        }

        protected virtual void DF()
        {
        }

        protected virtual void EF()
        {
        }

        protected virtual void FF()
        {
        }

        private bool KB;
    }
}
