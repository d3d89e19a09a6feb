/*
 * Data-free KEE and RKE, with RD 17 and GE 2000.
 */
namespace A
{
    public sealed class ILE : KEE, RKE
    {
        public ILE()
        {
        }

        public override byte RD => 17;

        protected override int? GE => 2000;
    }
}
