/*
 * Two getters each build a new BQF on every read, taking the adjacent RZB members ZY and AZ in
 * name order.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LUF : UDF
    {
        public BQF AB {
            get {
                return new BQF(RZB.ZY);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.AZ);
            }
        }
    }
}
