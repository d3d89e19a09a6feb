/*
 * Data-free KEE and RKE, with RD 10 and GE 5000.
 */
namespace A
{
    public sealed class HLE : KEE, RKE
    {
        public HLE()
        {
        }

        public override byte RD => 10;

        protected override int? GE => 5000;
    }
}
