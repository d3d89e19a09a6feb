/*
 * Eighteen getters, AB through RB, each return a newly built BQF around one RZB member, with no
 * fields, no shared state and no required call order. AB through MB pair with CZ through OZ in
 * step, the name's first letter always two behind the member's first letter. From NB onward that
 * pairing no longer holds, so each later getter's member has to be read from its own line.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MUF : TXE
    {
        public BQF AB {
            get {
                return new BQF(RZB.CZ);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.DZ);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.EZ);
            }
        }

        public BQF DB {
            get {
                return new BQF(RZB.FZ);
            }
        }

        public BQF EB {
            get {
                return new BQF(RZB.GZ);
            }
        }

        public BQF FB {
            get {
                return new BQF(RZB.HZ);
            }
        }

        public BQF GB {
            get {
                return new BQF(RZB.IZ);
            }
        }

        public BQF HB {
            get {
                return new BQF(RZB.JZ);
            }
        }

        public BQF IB {
            get {
                return new BQF(RZB.KZ);
            }
        }

        public BQF JB {
            get {
                return new BQF(RZB.LZ);
            }
        }

        public BQF KB {
            get {
                return new BQF(RZB.MZ);
            }
        }

        public BQF LB {
            get {
                return new BQF(RZB.NZ);
            }
        }

        public BQF MB {
            get {
                return new BQF(RZB.OZ);
            }
        }

        /// <summary>
        /// NB takes RZB.JX, the same member QTF.HB wraps, rather than continuing the Z run.
        /// </summary>
        public BQF NB {
            get {
                return new BQF(RZB.JX);
            }
        }

        /// <summary>
        /// OB picks the Z run up again at PZ, the member right after MB's OZ.
        /// </summary>
        public BQF OB {
            get {
                return new BQF(RZB.PZ);
            }
        }

        /// <summary>
        /// PB takes RZB.RZ and QB takes RZB.QZ, which reverses their name order.
        /// </summary>
        public BQF PB {
            get {
                return new BQF(RZB.RZ);
            }
        }

        public BQF QB {
            get {
                return new BQF(RZB.QZ);
            }
        }

        /// <summary>
        /// RB ends the class with RZB.BZ, the member before CZ, where AB starts this class's run.
        /// </summary>
        public BQF RB {
            get {
                return new BQF(RZB.BZ);
            }
        }
    }
}
