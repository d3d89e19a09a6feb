/*
 * Data-free KEE and RKE, with RD 16 and GE 4000.
 */
namespace A
{
    public sealed class DLE : KEE, RKE
    {
        public DLE()
        {
        }

        public override byte RD => 16;

        protected override int? GE => 4000;
    }
}
