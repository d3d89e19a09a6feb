/*
 * Three getters build a new BQF on each read from RZB.SZ, DQ and MQ, members that do not form a
 * letter run.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NUF : BUE
    {
        public BQF AB {
            get {
                return new BQF(RZB.SZ);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.DQ);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.MQ);
            }
        }
    }
}
