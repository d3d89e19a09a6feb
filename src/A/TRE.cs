/*
 * A waiting state that opens NB.XK with cancel and complete callbacks and remembers what to do on
 * completion. By default that is the machine's RB, replaced by forwarding the latest match or
 * event message if one arrives first.
 */
namespace A
{
    using System;

    public sealed class TRE : CNE
    {
        private Action pendingAction;

        public TRE(ORE machine) : base(machine)
        {
        }

        public override void DB()
        {
            this.pendingAction = new Action(AB.RB);
            this.NB.XK(new Action(this.OnCancel), new Action(this.OnComplete));
        }

        public override void EB(DJE message)
        {
            this.pendingAction = () => this.AB.PB(message);
        }

        public override void FB(LCE message)
        {
            this.pendingAction = () => this.AB.QB(message);
        }

        public override void GB()
        {
            AB.NB();
        }

        public override void IB()
        {
            AB.OB();
        }

        private void OnComplete()
        {
            // Only the last message stored before completion is forwarded; earlier ones are
            // overwritten.
            this.pendingAction();
        }

        private void OnCancel()
        {
            AB.MB();
        }
    }
}
