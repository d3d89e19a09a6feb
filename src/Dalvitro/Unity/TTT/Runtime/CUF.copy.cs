/*
 * Like BUF, the other FDF subclass here, this class has two getters. Each builds a new BQF from
 * its own RZB member on every read.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CUF : FDF
    {
        public BQF AB {
            get {
                return new BQF(RZB.AX);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.ZX);
            }
        }
    }
}
