/*
 * Eight getters each build a new BQF from a single RZB member on every read. They are declared in
 * the order CB, DB, HB, GB, FB, EB, AB, BB. Properties are looked up by name, so this order has no
 * effect on behaviour.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GUF : HDF
    {
        public BQF CB {
            get {
                return new BQF(RZB.LX);
            }
        }

        public BQF DB {
            get {
                return new BQF(RZB.MX);
            }
        }

        /// <summary>
        /// HB and GB wrap RZB.JJ and RZB.KJ, the same members UTF.AB and UTF.BB wrap, so both
        /// classes depend on those two members.
        /// </summary>
        public BQF HB {
            get {
                return new BQF(RZB.JJ);
            }
        }

        public BQF GB {
            get {
                return new BQF(RZB.KJ);
            }
        }

        public BQF FB {
            get {
                return new BQF(RZB.NX);
            }
        }

        public BQF EB {
            get {
                return new BQF(RZB.OX);
            }
        }

        public BQF AB {
            get {
                return new BQF(RZB.QX);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.RX);
            }
        }
    }
}
