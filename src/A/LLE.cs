/*
 * Data-free KEE with RD 27 and GE 500, not marked RKE.
 */
namespace A
{
    public sealed class LLE : KEE
    {
        public LLE()
        {
        }

        public override byte RD => 27;

        protected override int? GE => 500;
    }
}
