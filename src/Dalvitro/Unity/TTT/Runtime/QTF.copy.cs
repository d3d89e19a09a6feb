/*
 * Thirteen getters, AB through MB, each build a fresh BQF from one RZB member on every read and
 * hold no state. Apart from HB and JB, the members run NU, OU, PU and on through XU in name order.
 * Those two getters are the only places where the pattern breaks.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QTF : ZKF
    {
        public BQF AB {
            get {
                return new BQF(RZB.NU);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.OU);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.PU);
            }
        }

        public BQF DB {
            get {
                return new BQF(RZB.QU);
            }
        }

        public BQF EB {
            get {
                return new BQF(RZB.RU);
            }
        }

        public BQF FB {
            get {
                return new BQF(RZB.SU);
            }
        }

        public BQF GB {
            get {
                return new BQF(RZB.TU);
            }
        }

        /// <summary>
        /// HB takes RZB.JX, the same member MUF.NB wraps. IB resumes the U run at UU, right after
        /// GB's TU.
        /// </summary>
        public BQF HB {
            get {
                return new BQF(RZB.JX);
            }
        }

        public BQF IB {
            get {
                return new BQF(RZB.UU);
            }
        }

        /// <summary>
        /// JB takes RZB.NT instead of continuing the U run. KB then picks the run up again at VU.
        /// </summary>
        public BQF JB {
            get {
                return new BQF(RZB.NT);
            }
        }

        public BQF KB {
            get {
                return new BQF(RZB.VU);
            }
        }

        public BQF LB {
            get {
                return new BQF(RZB.WU);
            }
        }

        public BQF MB {
            get {
                return new BQF(RZB.XU);
            }
        }
    }
}
