/*
 * Drives a ZHE owner through the CIE hooks. BB and DB each send a fresh EBE through IB first, then
 * call UD or ZD on the owner.
 */
namespace A
{
    public sealed class EIE : CIE
    {
        public EIE(ZHE owner) : base(owner)
        {
        }
        public override void BB()
        {
            IB<EBE>(new EBE());
            AB.UD();
        }
        public override void CB()
        {
            AB.WD();
        }
        public override void DB()
        {
            IB<EBE>(new EBE());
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
