/*
 * Nine getters, AB through IB, each return a BQF built fresh on every read, with no state kept
 * between calls. From BB to IB the name's first letter matches the RZB member's first letter,
 * running BX to IX. AB stands apart and takes XW.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class EUF : AYE
    {
        /// <summary>
        /// AB uses RZB.XW, not an AX member. RZB.AX is the member CUF.AB wraps in this document.
        /// </summary>
        public BQF AB {
            get {
                return new BQF(RZB.XW);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.BX);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.CX);
            }
        }

        public BQF DB {
            get {
                return new BQF(RZB.DX);
            }
        }

        public BQF EB {
            get {
                return new BQF(RZB.EX);
            }
        }

        public BQF FB {
            get {
                return new BQF(RZB.FX);
            }
        }

        public BQF GB {
            get {
                return new BQF(RZB.GX);
            }
        }

        public BQF HB {
            get {
                return new BQF(RZB.HX);
            }
        }

        public BQF IB {
            get {
                return new BQF(RZB.IX);
            }
        }
    }
}
