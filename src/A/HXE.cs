/*
 * Runs a timed animation with a timeout. KB must run before JB or IB, because it creates the
 * animator and the timeout that both methods use. JB builds the sequence and keeps it in a field.
 * IB cuts that sequence short, and Dispose releases all three objects.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using System;

    public sealed class HXE : GXE, IDisposable
    {
        private readonly Action onTimeOut;
        private readonly JX session;
        private readonly LX settings;
        private readonly PZ factory;
        private readonly JBB bus;
        private DAB timeOut;
        private KFF animator;
        private YB sequence;

        public HXE(JX session, LX settings, PZ factory, JBB bus, Action onTimeOut)
        {
            this.session = session;
            this.settings = settings;
            this.factory = factory;
            this.bus = bus;
            this.onTimeOut = onTimeOut;
        }

        public void Dispose()
        {
            // Sequence, animator and timeout are each released even if JB or KB never ran.
            UJ.AB(this.sequence);
            UJ.AB(this.animator);
            UJ.AB(this.timeOut);
        }

        public void IB(Action done)
        {
            // If JB never built a sequence, done is called right away and the animator and timeout
            // are not touched.
            if (this.sequence == null)
            {
                done();
            }
            else
            {
                this.sequence.CB();
                // After CB on the sequence, this chain calls animator.HB, then timeOut.BJ, then
                // done.
                MC.EB(new Action(this.animator.HB)).GB(new Action<Action>(this.timeOut.BJ)).GB(done).FB(null);
            }
        }

        public void JB(Action done)
        {
            // Steps in order: animator.GB, timeout VI, a 1f step, animator.HB, a 0.2f step,
            // timeout UI, then done.
            this.sequence = MC.EB(new Action<Action>(this.animator.GB)).GB(new Action<Action>(((DW) this.timeOut).VI)).HB(1f).GB(new Action(this.animator.HB)).HB(0.2f).GB(new Action<Action>(((DW) this.timeOut).UI)).GB(done).FB(null);
        }

        public void KB()
        {
            this.animator = new KFF();
            // The same onTimeOut delegate is passed for both callback arguments.
            this.timeOut = this.factory.CreateTimeOut(this.bus, this.session, this.settings, this.onTimeOut, this.onTimeOut);
        }
    }
}
