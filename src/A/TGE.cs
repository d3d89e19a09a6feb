/*
 * Target command 50. It adds no fields beyond the target id. Both constructors defer entirely to
 * QGE.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class TGE : QGE {

        // Constructors

        public TGE () {
        }

        public TGE (byte [] buffer) : base (buffer) {
        }

        // Properties (Public)

        public override byte RD {
            get {
                return 50;
            }
        }
    }
}
