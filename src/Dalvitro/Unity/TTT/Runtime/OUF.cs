/*
 * Two getters each hand one RZB member to a new BQF on every read and keep no state.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OUF : CUE
    {
        public BQF AB {
            get {
                return new BQF(RZB.YV);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.TZ);
            }
        }
    }
}
