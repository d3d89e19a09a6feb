/*
 * A flow state that ignores MB and NB input and, once entered, waits 0.1 through LJ.AB before
 * asking the flow's RB to run GK with the flow's SB as its callback.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using System;

    public sealed class LPE : PKE
    {
        public LPE(IPE flow) : base(flow)
        {
        }

        public override void MB(GHF a)
        {
        }

        public override void NB(EDE[] a)
        {
        }

        public override void OB()
        {
            LJ.AB(0.1f).BB(new Action(this.OnDelayElapsed));
        }

        private void OnDelayElapsed()
        {
            base.AB.RB.GK(new Action(base.AB.SB));
        }
    }
}
