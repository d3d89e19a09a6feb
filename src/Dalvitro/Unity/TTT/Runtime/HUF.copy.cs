/*
 * Four getters return new BQF instances built from the consecutive RZB members UX, VX, WX and XX
 * in name order. Only BB passes extra constructor arguments.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HUF : HOF
    {
        public BQF AB {
            get {
                return new BQF(RZB.UX);
            }
        }

        /// <summary>
        /// This is the only four-argument BQF call in the class. It passes 0x3a as the third
        /// argument and null for the second and fourth.
        /// </summary>
        public BQF BB {
            get {
                return new BQF(RZB.VX, null, 0x3a, null);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.WX);
            }
        }

        public BQF DB {
            get {
                return new BQF(RZB.XX);
            }
        }
    }
}
