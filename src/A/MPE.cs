/*
 * A flow state that shows its text through the flow's RB.OJ and, when that is dismissed, moves the
 * flow on to a new GOE state.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using System;

    public sealed class MPE : PKE
    {
        private readonly string text;

        public MPE(IPE flow, string text) : base(flow)
        {
            this.text = text;
        }

        public override void OB()
        {
            base.AB.RB.OJ(this.text, new Action(this.OnDismissed));
        }

        private void OnDismissed()
        {
            this.TB(new GOE(base.AB));
        }
    }
}
