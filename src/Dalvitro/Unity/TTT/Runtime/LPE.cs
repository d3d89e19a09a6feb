/*
 * JPE subclass whose EB always passes the OSE to BB.SB. For a nonzero index it then stores that
 * index as the counter and calls NB, LB and PB; CB sets the counter to 0.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LPE : JPE
    {
        public LPE(GQE a, IPE b) : base(a, b)
        {
        }

        public override void EB(OSE a)
        {
            BB.SB(a);

            // Index 0 stops after SB and leaves the counter unchanged. Any nonzero index is
            // stored, even one lower than the current counter.
            if (a.get_FG() == 0) return;

            AB.set_DB(a.get_FG());

            BB.NB(a);

            BB.LB();
            BB.PB();
        }

        public override void GB()
        {
            BB.QB();
        }

        protected override void CB()
        {
            AB.set_DB(0);
        }
    }
}
