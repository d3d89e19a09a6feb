/*
 * Four getters build new BQF instances from the consecutive RZB members MV, NV, OV and PV in name
 * order, holding no state.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WTF : WUE
    {
        public BQF AB {
            get {
                return new BQF(RZB.MV);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.NV);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.OV);
            }
        }

        public BQF DB {
            get {
                return new BQF(RZB.PV);
            }
        }
    }
}
