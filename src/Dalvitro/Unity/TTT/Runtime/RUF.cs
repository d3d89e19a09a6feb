/*
 * Thirty-seven getters, AB through KC, each construct a new BQF around one RZB member on every
 * read, with no fields, no shared state and no required call order. The pairing is a strict run
 * with no gaps. AB takes YZ and BB takes ZZ. From CB onward, consecutive getters take consecutive
 * members AAB, BAB, CAB and so on, so ZB gets XAB, AC gets YAB and KC ends at IBB. Because the
 * mapping is this regular, a member out of place shows up as a break in the sequence.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RUF : KTE
    {
        /// <summary>
        /// AB and BB take the two-letter members YZ and ZZ, which lead directly into the
        /// three-letter AAB run that starts at CB.
        /// </summary>
        public BQF AB {
            get {
                return new BQF(RZB.YZ);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.ZZ);
            }
        }

        /// <summary>
        /// CB is the third getter and takes AAB, the first member of the three-letter run. In
        /// general the n-th getter takes the (n-2)-th member of that run. For example, DB is the
        /// 4th getter and takes BAB, the 2nd member.
        /// </summary>
        public BQF CB {
            get {
                return new BQF(RZB.AAB);
            }
        }

        public BQF DB {
            get {
                return new BQF(RZB.BAB);
            }
        }

        public BQF EB {
            get {
                return new BQF(RZB.CAB);
            }
        }

        public BQF FB {
            get {
                return new BQF(RZB.DAB);
            }
        }

        public BQF GB {
            get {
                return new BQF(RZB.EAB);
            }
        }

        public BQF HB {
            get {
                return new BQF(RZB.FAB);
            }
        }

        public BQF IB {
            get {
                return new BQF(RZB.GAB);
            }
        }

        public BQF JB {
            get {
                return new BQF(RZB.HAB);
            }
        }

        public BQF KB {
            get {
                return new BQF(RZB.IAB);
            }
        }

        public BQF LB {
            get {
                return new BQF(RZB.JAB);
            }
        }

        public BQF MB {
            get {
                return new BQF(RZB.KAB);
            }
        }

        public BQF NB {
            get {
                return new BQF(RZB.LAB);
            }
        }

        public BQF OB {
            get {
                return new BQF(RZB.MAB);
            }
        }

        public BQF PB {
            get {
                return new BQF(RZB.NAB);
            }
        }

        public BQF QB {
            get {
                return new BQF(RZB.OAB);
            }
        }

        public BQF RB {
            get {
                return new BQF(RZB.PAB);
            }
        }

        public BQF SB {
            get {
                return new BQF(RZB.QAB);
            }
        }

        public BQF TB {
            get {
                return new BQF(RZB.RAB);
            }
        }

        public BQF UB {
            get {
                return new BQF(RZB.SAB);
            }
        }

        public BQF VB {
            get {
                return new BQF(RZB.TAB);
            }
        }

        public BQF WB {
            get {
                return new BQF(RZB.UAB);
            }
        }

        public BQF XB {
            get {
                return new BQF(RZB.VAB);
            }
        }

        public BQF YB {
            get {
                return new BQF(RZB.WAB);
            }
        }

        /// <summary>
        /// ZB, the 26th getter, lands on XAB, the 24th run member. The run then carries on into the
        /// C-suffixed names.
        /// </summary>
        public BQF ZB {
            get {
                return new BQF(RZB.XAB);
            }
        }

        public BQF AC {
            get {
                return new BQF(RZB.YAB);
            }
        }

        public BQF BC {
            get {
                return new BQF(RZB.ZAB);
            }
        }

        /// <summary>
        /// At CC the middle letter of the RZB member steps from A to B: BC takes ZAB and CC takes
        /// ABB.
        /// </summary>
        public BQF CC {
            get {
                return new BQF(RZB.ABB);
            }
        }

        public BQF DC {
            get {
                return new BQF(RZB.BBB);
            }
        }

        public BQF EC {
            get {
                return new BQF(RZB.CBB);
            }
        }

        public BQF FC {
            get {
                return new BQF(RZB.DBB);
            }
        }

        public BQF GC {
            get {
                return new BQF(RZB.EBB);
            }
        }

        public BQF HC {
            get {
                return new BQF(RZB.FBB);
            }
        }

        public BQF IC {
            get {
                return new BQF(RZB.GBB);
            }
        }

        public BQF JC {
            get {
                return new BQF(RZB.HBB);
            }
        }

        /// <summary>
        /// KC is the last getter and takes IBB. SUF.AB continues the same run with JBB.
        /// </summary>
        public BQF KC {
            get {
                return new BQF(RZB.IBB);
            }
        }
    }
}
