/*
 * Three getters are declared with CB first. AB and BB take RZB.JU and KU, while CB takes IU, the
 * member just before them.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RTF : XKF
    {
        public BQF CB {
            get {
                return new BQF(RZB.IU);
            }
        }

        public BQF AB {
            get {
                return new BQF(RZB.JU);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.KU);
            }
        }
    }
}
