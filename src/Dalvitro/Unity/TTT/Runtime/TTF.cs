/*
 * Three getters build a fresh BQF on each read from the consecutive RZB members GV, HV and IV in
 * name order.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TTF : QXE
    {
        public BQF AB {
            get {
                return new BQF(RZB.GV);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.HV);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.IV);
            }
        }
    }
}
