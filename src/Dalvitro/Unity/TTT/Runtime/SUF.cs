/*
 * Twenty-two getters, AB through VB, each wrap one RZB member in a BQF built on every read, with
 * no state between calls. Most continue the run that RUF ends at IBB, going JBB, KBB, LBB and on
 * through ZBB, ACB and BCB. Three getters, DB, GB and HB, take members from elsewhere in RZB.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SUF : EUE
    {
        public BQF AB {
            get {
                return new BQF(RZB.JBB);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.KBB);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.LBB);
            }
        }

        /// <summary>
        /// DB takes RZB.BO instead of the next run member. EB resumes at MBB, directly after CB's
        /// LBB.
        /// </summary>
        public BQF DB {
            get {
                return new BQF(RZB.BO);
            }
        }

        public BQF EB {
            get {
                return new BQF(RZB.MBB);
            }
        }

        public BQF FB {
            get {
                return new BQF(RZB.NBB);
            }
        }

        /// <summary>
        /// GB and HB take RZB.OO and PO, which lie outside the run. IB resumes at OBB, directly
        /// after FB's NBB.
        /// </summary>
        public BQF GB {
            get {
                return new BQF(RZB.OO);
            }
        }

        public BQF HB {
            get {
                return new BQF(RZB.PO);
            }
        }

        public BQF IB {
            get {
                return new BQF(RZB.OBB);
            }
        }

        public BQF JB {
            get {
                return new BQF(RZB.PBB);
            }
        }

        public BQF KB {
            get {
                return new BQF(RZB.QBB);
            }
        }

        public BQF LB {
            get {
                return new BQF(RZB.RBB);
            }
        }

        public BQF MB {
            get {
                return new BQF(RZB.SBB);
            }
        }

        public BQF NB {
            get {
                return new BQF(RZB.TBB);
            }
        }

        public BQF OB {
            get {
                return new BQF(RZB.UBB);
            }
        }

        public BQF PB {
            get {
                return new BQF(RZB.VBB);
            }
        }

        public BQF QB {
            get {
                return new BQF(RZB.WBB);
            }
        }

        public BQF RB {
            get {
                return new BQF(RZB.XBB);
            }
        }

        public BQF SB {
            get {
                return new BQF(RZB.YBB);
            }
        }

        public BQF TB {
            get {
                return new BQF(RZB.ZBB);
            }
        }

        /// <summary>
        /// At UB the run's middle letter steps from B to C: TB takes ZBB and UB takes ACB.
        /// </summary>
        public BQF UB {
            get {
                return new BQF(RZB.ACB);
            }
        }

        /// <summary>
        /// VB ends the class at BCB, and TUF.AB continues the run with CCB.
        /// </summary>
        public BQF VB {
            get {
                return new BQF(RZB.BCB);
            }
        }
    }
}
