/*
 * A single getter builds a fresh BQF from RZB.IY on every read, and nothing is cached.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AUF : ALF
    {
        public BQF AB {
            get {
                return new BQF(RZB.IY);
            }
        }
    }
}
