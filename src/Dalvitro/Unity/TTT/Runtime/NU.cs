/*
 * Implements CD by carrying one float, set once in the constructor and read through AC.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NU : CD
    {
        private float amount;

        public NU(float value)
        {
            AC = value;
        }

        public float AC
        {
            get { return amount; }
            private set { amount = value; }
        }
    }
}
