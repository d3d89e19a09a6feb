/*
 * WKE variant that ignores OSE indices below EB; otherwise it clears the FB flag and calls BB.QB.
 * GB increments EB, DB sets EB to 0 before KB, and EB calls LB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GPE : WKE
    {
        public GPE(ROE a, SPE b) : base(a, b)
        {
        }

        public override void FB(OSE a)
        {
            ushort index = a.get_FG();

            // Unlike FPE, an equal or higher index never updates EB here; only GB and DB change
            // it.
            if (index < AB.get_EB()) return;

            AB.set_FB(false);
            BB.QB();
        }

        public override void GB()
        {
            AB.set_EB((ushort) (AB.get_EB() + 1));
        }

        public override void HB()
        {
            BB.RB();
        }

        protected override void DB()
        {
            AB.set_EB(0);
            KB();
        }

        protected override void EB()
        {
            LB();
        }
    }
}
