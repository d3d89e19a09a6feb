/*
 * Eight getters each build a new BQF on every read. All except CB follow the RZB run QV, RV, SV,
 * TV, VV, WV, XV in name order.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VTF : YTE
    {
        public BQF AB {
            get {
                return new BQF(RZB.QV);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.RV);
            }
        }

        /// <summary>
        /// CB takes RZB.MT, outside this class's V run, and DB still continues the run at SV.
        /// </summary>
        public BQF CB {
            get {
                return new BQF(RZB.MT);
            }
        }

        public BQF DB {
            get {
                return new BQF(RZB.SV);
            }
        }

        public BQF EB {
            get {
                return new BQF(RZB.TV);
            }
        }

        /// <summary>
        /// FB takes VV, not UV, so the run leaves one member out between EB and FB.
        /// </summary>
        public BQF FB {
            get {
                return new BQF(RZB.VV);
            }
        }

        public BQF GB {
            get {
                return new BQF(RZB.WV);
            }
        }

        public BQF HB {
            get {
                return new BQF(RZB.XV);
            }
        }
    }
}
