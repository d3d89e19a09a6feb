/*
 * Data-free KEE with RD 15 that keeps the base GE.
 */
namespace A
{
    public sealed class JLE : KEE
    {
        public JLE()
        {
        }

        public override byte RD => 15;
    }
}
