/*
 * Wires a BAB option into a VPE state: on entry (DD) it obtains an OY session from HD through FC,
 * and on exit (ED) it hands that session to UJ.AB.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class AQE : VPE
    {
        private readonly BAB option;
        private OY session;

        public AQE(KQE actor, LQE logger, BAB humanGameOption) : base(actor, logger)
        {
            this.option = humanGameOption;
        }

        protected override void DD()
        {
            base.DD();
            this.session = base.get_HD().FC(this.option);
        }

        protected override void ED()
        {
            Dalvitro.Unity.TTT.Runtime.UJ.AB(this.session);
        }
    }
}
