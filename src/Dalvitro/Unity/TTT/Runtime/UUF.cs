/*
 * AB wraps the shared RZB.FB. BB chooses one of three RZB members from its int argument and passes
 * a second constructor argument along with it.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UUF : CLF
    {
        public BQF AB {
            get {
                return new BQF(RZB.FB);
            }
        }

        /// <summary>
        /// Default is written first but still matches only values no case matches. For a = 4, BB
        /// returns RZB.XDB with 0x46, and for a = 5 it returns RZB.CQ with 0x50. Any other value,
        /// such as 0, 6 or a negative number, returns RZB.LR with 0x46.
        /// </summary>
        public BQF BB(int a) {
            int b = a;
            switch (b) {
            default:
                return new BQF(RZB.LR, 0x46, null, null);
            case 4:
                return new BQF(RZB.XDB, 0x46, null, null);
            case 5:
                return new BQF(RZB.CQ, 0x50, null, null);
            }
        }
    }
}
