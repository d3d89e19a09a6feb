/*
 * Thirty-nine getters, AB through MC, each construct a new BQF around one RZB member on every
 * read, with no fields and no call order to respect. Declarations appear in shuffled groups of
 * three, but the name-to-member pairing is a plain run from KCB at AB to QDB at GC. Only the last
 * six getters, HC to MC, depart from that run. Across the class, every member from KCB to WDB is
 * used exactly once.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WUF : GUE
    {
        /// <summary>
        /// Within each group of three the declarations are shuffled, here BB, CB, AB. Lookups are
        /// by name, so declaration order changes nothing.
        /// </summary>
        public BQF BB {
            get {
                return new BQF(RZB.LCB);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.MCB);
            }
        }

        /// <summary>
        /// AB starts the run at KCB, and each later name letter advances the member by one. For
        /// example, BB is LCB, MB is WCB and ZB is JDB.
        /// </summary>
        public BQF AB {
            get {
                return new BQF(RZB.KCB);
            }
        }

        public BQF EB {
            get {
                return new BQF(RZB.OCB);
            }
        }

        public BQF FB {
            get {
                return new BQF(RZB.PCB);
            }
        }

        public BQF DB {
            get {
                return new BQF(RZB.NCB);
            }
        }

        public BQF NB {
            get {
                return new BQF(RZB.XCB);
            }
        }

        public BQF OB {
            get {
                return new BQF(RZB.YCB);
            }
        }

        /// <summary>
        /// MB is declared after NB and OB yet still maps to WCB, exactly where the run puts it.
        /// </summary>
        public BQF MB {
            get {
                return new BQF(RZB.WCB);
            }
        }

        public BQF QB {
            get {
                return new BQF(RZB.ADB);
            }
        }

        public BQF RB {
            get {
                return new BQF(RZB.BDB);
            }
        }

        public BQF PB {
            get {
                return new BQF(RZB.ZCB);
            }
        }

        public BQF TB {
            get {
                return new BQF(RZB.DDB);
            }
        }

        public BQF UB {
            get {
                return new BQF(RZB.EDB);
            }
        }

        public BQF SB {
            get {
                return new BQF(RZB.CDB);
            }
        }

        public BQF WB {
            get {
                return new BQF(RZB.GDB);
            }
        }

        public BQF XB {
            get {
                return new BQF(RZB.HDB);
            }
        }

        public BQF VB {
            get {
                return new BQF(RZB.FDB);
            }
        }

        public BQF ZB {
            get {
                return new BQF(RZB.JDB);
            }
        }

        /// <summary>
        /// AC takes KDB, the member right after ZB's JDB, so the run carries straight from the
        /// B-suffixed to the C-suffixed names.
        /// </summary>
        public BQF AC {
            get {
                return new BQF(RZB.KDB);
            }
        }

        public BQF YB {
            get {
                return new BQF(RZB.IDB);
            }
        }

        public BQF IB {
            get {
                return new BQF(RZB.SCB);
            }
        }

        public BQF JB {
            get {
                return new BQF(RZB.TCB);
            }
        }

        public BQF KB {
            get {
                return new BQF(RZB.UCB);
            }
        }

        public BQF LB {
            get {
                return new BQF(RZB.VCB);
            }
        }

        public BQF GB {
            get {
                return new BQF(RZB.QCB);
            }
        }

        public BQF HB {
            get {
                return new BQF(RZB.RCB);
            }
        }

        public BQF EC {
            get {
                return new BQF(RZB.ODB);
            }
        }

        public BQF FC {
            get {
                return new BQF(RZB.PDB);
            }
        }

        public BQF GC {
            get {
                return new BQF(RZB.QDB);
            }
        }

        public BQF BC {
            get {
                return new BQF(RZB.LDB);
            }
        }

        public BQF CC {
            get {
                return new BQF(RZB.MDB);
            }
        }

        public BQF DC {
            get {
                return new BQF(RZB.NDB);
            }
        }

        /// <summary>
        /// HC jumps to TDB, leaving RDB and SDB aside, and HC through KC then run TDB to WDB.
        /// </summary>
        public BQF HC {
            get {
                return new BQF(RZB.TDB);
            }
        }

        public BQF IC {
            get {
                return new BQF(RZB.UDB);
            }
        }

        public BQF JC {
            get {
                return new BQF(RZB.VDB);
            }
        }

        public BQF KC {
            get {
                return new BQF(RZB.WDB);
            }
        }

        /// <summary>
        /// LC and MC take RDB and SDB, the two members passed over at HC, which completes the KCB
        /// to WDB range.
        /// </summary>
        public BQF LC {
            get {
                return new BQF(RZB.RDB);
            }
        }

        /// <summary>
        /// UUF.BB uses XDB, the member right after KC's WDB.
        /// </summary>
        public BQF MC {
            get {
                return new BQF(RZB.SDB);
            }
        }
    }
}
