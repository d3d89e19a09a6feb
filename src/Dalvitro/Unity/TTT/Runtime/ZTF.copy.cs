/*
 * Four getters return a new BQF on each read. AB, CB and DB continue YTF's W run with TW, UW and
 * VW, and BB, marked [JTE], wraps a literal instead.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZTF : GOF
    {
        public BQF AB {
            get {
                return new BQF(RZB.TW);
            }
        }

        /// <summary>
        /// CB is declared before BB but still takes UW, the member right after AB's TW.
        /// </summary>
        public BQF CB {
            get {
                return new BQF(RZB.UW);
            }
        }

        [JTE]
        public BQF BB {
            get {
                return new BQF("");
            }
        }

        public BQF DB {
            get {
                return new BQF(RZB.VW);
            }
        }
    }
}
