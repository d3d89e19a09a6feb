/*
 * Data-free KEE with RD 26 and GE 500, not marked RKE.
 */
namespace A
{
    public sealed class KLE : KEE
    {
        public KLE()
        {
        }

        public override byte RD => 26;

        protected override int? GE => 500;
    }
}
