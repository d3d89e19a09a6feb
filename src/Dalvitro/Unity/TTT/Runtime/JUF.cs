/*
 * Three getters, declared with BB first, each wrap one RZB member from the JY to LY run in a new
 * BQF on every read.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JUF : BLF
    {
        /// <summary>
        /// BB takes JY and AB takes KY, so these two run opposite to their name order. CB then
        /// continues with LY.
        /// </summary>
        public BQF BB {
            get {
                return new BQF(RZB.JY);
            }
        }

        public BQF AB {
            get {
                return new BQF(RZB.KY);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.LY);
            }
        }
    }
}
