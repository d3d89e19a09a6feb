/*
 * Each call to LB builds a new PYB from the power given at construction.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OYB : VHB
    {
        private readonly float power;
        public OYB(float power)
        {
            this.power = power;
        }

        public ZHB LB()
        {
            return new PYB(power);
        }
    }
}
