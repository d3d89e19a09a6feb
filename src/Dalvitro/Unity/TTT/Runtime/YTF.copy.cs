/*
 * Fourteen getters return a newly constructed BQF on every read. Ten wrap RZB members that
 * continue XTF's W run: HW, IW, JW, KW, LW, MW, then OW through RW. The other four are marked
 * [JTE] and wrap inline literals instead. Across this document, every getter built from a literal
 * carries [JTE], and none built from an RZB member does.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YTF : ZTE
    {
        public BQF AB {
            get {
                return new BQF(RZB.HW);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.IW);
            }
        }

        /// <summary>
        /// CB, DB and EB sit between IW and JW in name order. The literals take no RZB member, so
        /// FB picks the run up at JW.
        /// </summary>
        [JTE]
        public BQF CB {
            get {
                return new BQF("Evaluation Version");
            }
        }

        [JTE]
        public BQF DB {
            get {
                return new BQF("Please visit the Settings app to enable purchases for this device.");
            }
        }

        [JTE]
        public BQF EB {
            get {
                return new BQF("Purchases disabled");
            }
        }

        public BQF FB {
            get {
                return new BQF(RZB.JW);
            }
        }

        public BQF GB {
            get {
                return new BQF(RZB.KW);
            }
        }

        [JTE]
        public BQF HB {
            get {
                // This literal breaks its text with a CR LF pair, as UTF.FB's literal also does.
                return new BQF("Sorry but skins cannot be\r\npurchased with this version.");
            }
        }

        public BQF IB {
            get {
                return new BQF(RZB.LW);
            }
        }

        public BQF JB {
            get {
                return new BQF(RZB.MW);
            }
        }

        /// <summary>
        /// KB jumps from JB's MW to OW, leaving NW out. LB to NB then continue with PW, QW and RW.
        /// </summary>
        public BQF KB {
            get {
                return new BQF(RZB.OW);
            }
        }

        public BQF LB {
            get {
                return new BQF(RZB.PW);
            }
        }

        public BQF MB {
            get {
                return new BQF(RZB.QW);
            }
        }

        public BQF NB {
            get {
                return new BQF(RZB.RW);
            }
        }
    }
}
