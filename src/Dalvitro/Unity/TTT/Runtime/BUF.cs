/*
 * Two getters each wrap their own RZB member in a new BQF on every read. Nothing is stored between
 * calls.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BUF : FDF
    {
        public BQF AB {
            get {
                return new BQF(RZB.ZW);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.KX);
            }
        }
    }
}
