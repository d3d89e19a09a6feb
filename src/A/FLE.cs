/*
 * Data-free KEE and RKE, with RD 25 and GE 1500.
 */
namespace A
{
    public sealed class FLE : KEE, RKE
    {
        public FLE()
        {
        }

        public override byte RD => 25;

        protected override int? GE => 1500;
    }
}
