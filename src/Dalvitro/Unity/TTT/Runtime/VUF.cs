/*
 * Seven getters return a fresh BQF from one RZB member each. CB and EB through GB use ECB, FCB,
 * GCB and HCB, the run that follows TUF's DCB. AB, BB and DB draw on unrelated members.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VUF : DLF
    {
        public BQF AB {
            get {
                return new BQF(RZB.OF);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.MY);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.ECB);
            }
        }

        public BQF DB {
            get {
                return new BQF(RZB.HU);
            }
        }

        public BQF EB {
            get {
                return new BQF(RZB.FCB);
            }
        }

        public BQF FB {
            get {
                return new BQF(RZB.GCB);
            }
        }

        public BQF GB {
            get {
                return new BQF(RZB.HCB);
            }
        }
    }
}
