/*
 * Three getters return new BQF instances. AB and CB wrap RZB members, and BB wraps a [JTE]-marked
 * literal.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PUF : DUE
    {
        public BQF AB {
            get {
                return new BQF(RZB.UZ);
            }
        }

        [JTE]
        public BQF BB {
            get {
                // The literal holds two composite-format placeholders separated by a line feed.
                // Nothing in this getter supplies values for them.
                return new BQF("{0}\n{1}");
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.VZ);
            }
        }
    }
}
