/*
 * Wires a CAB option into a VPE state: DD first runs the base entry and then asks HD's GC for a UZ
 * session, which ED later passes to UJ.AB.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using System;

    public sealed class BQE : VPE
    {
        private readonly CAB option;
        private UZ session;

        public BQE(KQE actor, LQE logger, CAB humanGameOption) : base(actor, logger)
        {
            this.option = humanGameOption;
        }

        protected override void DD()
        {
            base.DD();
            this.session = base.get_HD().GC(this.option);
        }

        protected override void ED()
        {
            Dalvitro.Unity.TTT.Runtime.UJ.AB(this.session);
        }
    }
}
