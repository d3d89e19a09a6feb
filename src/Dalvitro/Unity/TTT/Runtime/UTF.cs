/*
 * Six getters each return a new BQF. AB through EB wrap RZB members, and FB, marked [JTE], wraps
 * an inline literal.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UTF : RXE
    {
        /// <summary>
        /// AB and BB reuse RZB.JJ and KJ, the members GUF.HB and GUF.GB also wrap, so a change to
        /// either member affects both classes.
        /// </summary>
        public BQF AB {
            get {
                return new BQF(RZB.JJ);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.KJ);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.JV);
            }
        }

        public BQF DB {
            get {
                return new BQF(RZB.KV);
            }
        }

        public BQF EB {
            get {
                return new BQF(RZB.LV);
            }
        }

        [JTE]
        public BQF FB {
            get {
                // The literal has one {0} placeholder and a CR LF line break. Nothing here
                // supplies the placeholder's value.
                return new BQF("Lanrimex Limited {0}\r\nAll rights reserved");
            }
        }
    }
}
