/*
 * Each call to LB builds a new LYB with the oppositeSide flag fixed at construction.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KYB : VHB
    {
        private readonly bool oppositeSide;
        public KYB(bool oppositeSide = false)
        {
            this.oppositeSide = oppositeSide;
        }

        public ZHB LB()
        {
            return new LYB(oppositeSide);
        }
    }
}
