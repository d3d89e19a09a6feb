/*
 * Holds one int, set by the constructor and read through BB.
 */
namespace Dalvitro.Unity.TTT.Runtime {

    public sealed class WMB
    {
        public WMB(int value)
        {
            BB = value;
        }

        public int BB { get; private set; }
    }
}
