/*
 * WKE variant whose only override, DB, sets EB to 0 and FB to true; in FPE a true FB fixes the
 * rate at 1.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HPE : WKE
    {
        public HPE(ROE a, SPE b) : base(a, b)
        {
        }

        protected override void DB()
        {
            AB.set_EB(0);
            AB.set_FB(true);
        }
    }
}
