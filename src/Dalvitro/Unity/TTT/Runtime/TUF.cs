/*
 * Two getters wrap RZB.CCB and DCB, the members that follow SUF's last one, in new BQF instances
 * on every read.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TUF : FUE
    {
        public BQF AB {
            get {
                return new BQF(RZB.CCB);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.DCB);
            }
        }
    }
}
