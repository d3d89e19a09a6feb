namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    /// <summary>
    /// Base for scene parts that listen to the four BD.AD events. The handlers are added in the
    /// constructor and removed once in Dispose.
    /// </summary>
    public abstract class FLB : IDisposable
    {
        protected FLB()
        {
            BD.AD.EC += this.CF;
            BD.AD.HC += this.DF;
            BD.AD.IC += this.EF;
            BD.AD.JC += this.FF;
        }

        public void Dispose()
        {
            if (this.KB) return;
            
            this.KB = true;
            
            BD.AD.EC -= this.CF;
            BD.AD.HC -= this.DF;
            BD.AD.IC -= this.EF;
            BD.AD.JC -= this.FF;
            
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
