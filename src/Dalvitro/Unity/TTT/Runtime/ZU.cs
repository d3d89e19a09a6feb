/*
 * Implements YU with reporting methods that all ignore their input, so scores sent through it are
 * discarded.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZU : YU
    {
        public void FB(int value)
        {
        }

        public void GB(string board, int score)
        {
        }

        public void HB(uint value)
        {
        }

        public void IB(int value)
        {
        }

        public void JB()
        {
        }
    }
}
