using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// BB reads RZB.FB, which STF, FUF, IUF, QUF and UUF all share; changing that entry changes
    /// every one of them.
    /// </summary>
    public sealed class STF : CQF
    {
        public BQF AB {
            get {
                return new BQF(RZB.EV);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.FB);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.FV);
            }
        }
    }
}
