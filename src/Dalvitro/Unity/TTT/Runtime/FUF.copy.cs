/*
 * Three getters return new BQF instances on every read. BB wraps RZB.FB, while AB and CB, both
 * marked [JTE], wrap inline string literals instead of RZB members.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FUF : GDF
    {
        [JTE]
        public BQF AB {
            get {
                // The \n\n escapes put a blank line after the first sentence, and the later \n
                // escapes break the remaining text across lines.
                return new BQF("Phew! Looks like you've put in some serious Career time!\n\nWiff Waff rewards hard work,\nso here's some lovely BOOST.\nYou earned it!");
            }
        }

        /// <summary>
        /// RZB.FB is also wrapped by IUF.BB, QUF.CB, STF.BB and UUF.AB, so any change to that
        /// member reaches all of them.
        /// </summary>
        public BQF BB {
            get {
                return new BQF(RZB.FB);
            }
        }

        [JTE]
        public BQF CB {
            get {
                return new BQF("Workin' it!");
            }
        }
    }
}
