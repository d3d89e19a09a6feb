/*
 * Base for hitters gated by two flags. BB must be true for WB, AC and CC to reach the DC, GC and
 * IC hooks; otherwise they return early. isPaused is set by ZB and cleared by BC. YB with a delay
 * clears BB and has the TG timer call EC later, which sets BB again. Overrides of EC, FC or HC
 * need to call the base to keep the flags updated.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class SDD : RDD
    {
        private readonly TG delayTimer;
        protected bool BB;
        private bool isPaused;

        protected SDD()
        {
            delayTimer = new TG();
        }

        protected bool get_JC()
        {
            return isPaused;
        }

        private void set_JC(bool value)
        {
            isPaused = value;
        }

        public virtual void WB(PKD bat)
        {
            if (!this.BB)
            {
                return;
            }
            DC(bat);
        }

        public virtual void XB()
        {
            this.BB = false;
            delayTimer.EB();
        }

        public virtual void YB(float delay = 0.0f)
        {
            // Exact float comparison: only 0 enables at once. Any other value, including a
            // negative one, goes through the timer.
            if (delay == 0f)
            {
                EC();
                return;
            }
            this.XB();
            delayTimer.DB(delay, new Action(EC));
        }

        public void ZB()
        {
            delayTimer.BB();
            FC();
        }

        public virtual void AC(PKD bat)
        {
            if (!this.BB)
            {
                return;
            }
            GC(bat);
        }

        public void BC()
        {
            delayTimer.CB();
            HC();
        }

        public virtual void CC(PKD bat)
        {
            if (!this.BB)
            {
                return;
            }
            IC(bat);
        }

        protected virtual void DC(PKD bat)
        {
        }

        protected virtual void EC()
        {
            this.BB = true;
        }

        protected virtual void FC()
        {
            set_JC(true);
        }

        protected virtual void GC(PKD bat)
        {
        }

        protected virtual void HC()
        {
            set_JC(false);
        }

        protected virtual void IC(PKD bat)
        {
        }
    }
}
