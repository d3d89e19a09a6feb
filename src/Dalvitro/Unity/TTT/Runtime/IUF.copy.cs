/*
 * Ten getters, AB through JB, each construct a fresh BQF around one RZB member on every read and
 * keep no state. AB and DB to IB follow the run OC, PC, QC, RC, SC, TC, UC. BB, CB and JB take
 * members from outside that run.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IUF : IOF
    {
        public BQF AB {
            get {
                return new BQF(RZB.OC);
            }
        }

        /// <summary>
        /// RZB.FB is shared with FUF.BB, QUF.CB, STF.BB and UUF.AB, so editing that member changes
        /// all five getters.
        /// </summary>
        public BQF BB {
            get {
                return new BQF(RZB.FB);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.AV);
            }
        }

        public BQF DB {
            get {
                return new BQF(RZB.PC);
            }
        }

        public BQF EB {
            get {
                return new BQF(RZB.QC);
            }
        }

        public BQF FB {
            get {
                return new BQF(RZB.RC);
            }
        }

        public BQF GB {
            get {
                return new BQF(RZB.SC);
            }
        }

        public BQF HB {
            get {
                return new BQF(RZB.TC);
            }
        }

        public BQF IB {
            get {
                return new BQF(RZB.UC);
            }
        }

        /// <summary>
        /// JB passes the same RZB.IY that AUF.AB passes, so the two getters hand BQF identical
        /// input.
        /// </summary>
        public BQF JB {
            get {
                return new BQF(RZB.IY);
            }
        }
    }
}
