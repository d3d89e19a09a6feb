/*
 * Implements BU with three methods, HB, IB and JB, that do nothing.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CU : BU
    {
        public void HB()
        {
        }

        public void IB()
        {
        }

        public void JB()
        {
        }
    }
}
