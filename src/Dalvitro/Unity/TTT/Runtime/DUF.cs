/*
 * Four getters each return a newly built BQF that wraps a distinct RZB member. With no fields or
 * shared state, they can be read in any order and any number of times.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DUF : SXE
    {
        public BQF AB {
            get {
                return new BQF(RZB.VB);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.HY);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.NY);
            }
        }

        public BQF DB {
            get {
                return new BQF(RZB.YW);
            }
        }
    }
}
