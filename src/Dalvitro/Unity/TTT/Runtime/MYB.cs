/*
 * Each call to LB builds a new NYB from the power given at construction.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MYB : VHB
    {
        private readonly float power;
        public MYB(float power)
        {
            this.power = power;
        }

        public ZHB LB()
        {
            return new NYB(power);
        }
    }
}
