/*
 * Target command 45. It adds no fields beyond the target id. Both constructors defer entirely to
 * QGE.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class VGE : QGE {

        // Constructors

        public VGE () {
        }

        public VGE (byte [] buffer) : base (buffer) {
        }

        // Properties (Public)

        public override byte RD {
            get {
                return 45;
            }
        }
    }
}
