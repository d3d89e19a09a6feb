/*
 * Immutable value type implementing YMF that stores an int, two flags and a ZMF kind, all set
 * together by its one constructor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public struct TU : YMF
    {
        public TU(int number, bool firstFlag, bool secondFlag, ZMF kind) : this()
        {
            EB = number;
            FB = firstFlag;
            GB = secondFlag;
            HB = kind;
        }

        public int EB { get; private set; }
        public bool FB { get; private set; }
        public bool GB { get; private set; }
        public ZMF HB { get; private set; }
    }
}
