/*
 * Seven getters build a new BQF on each read from RZB.AW through GW, and in every getter the
 * name's first letter matches the member's first letter. No state is kept.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XTF : FOF
    {
        public BQF AB {
            get {
                return new BQF(RZB.AW);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.BW);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.CW);
            }
        }

        public BQF DB {
            get {
                return new BQF(RZB.DW);
            }
        }

        public BQF EB {
            get {
                return new BQF(RZB.EW);
            }
        }

        public BQF FB {
            get {
                return new BQF(RZB.FW);
            }
        }

        /// <summary>
        /// GB ends the class at GW, and YTF continues the same W run with HW.
        /// </summary>
        public BQF GB {
            get {
                return new BQF(RZB.GW);
            }
        }
    }
}
