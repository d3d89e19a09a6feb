/*
 * Three getters wrap RZB members in a new BQF on each read. CB shares RZB.FB with four other
 * getters in this document.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QUF : JOF
    {
        public BQF AB {
            get {
                return new BQF(RZB.WZ);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.XZ);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.FB);
            }
        }
    }
}
