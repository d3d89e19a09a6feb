/*
 * Mode that needs an XOE target rather than any UOE. BB and DB each send a fresh VFE before
 * calling UD or ZD, entering calls XD and then TD, and leaving calls RD.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CPE : APE
    {
        public CPE(XOE a) : base(a)
        {
        }

        public override void BB()
        {
            IB(new VFE());

            AB.UD();
        }

        /// <summary>
        /// On XOE, WD switches to the BPQ mode, so this leaves the current mode.
        /// </summary>
        public override void CB()
        {
            AB.WD();
        }

        public override void DB()
        {
            IB(new VFE());

            AB.ZD();
        }

        protected override void EB()
        {
            AB.XD();
            AB.TD();
        }

        protected override void FB()
        {
            AB.RD();
        }
    }
}
