/*
 * Holds the match end messages: a loss line and a win line with a {0} slot.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class ZMF : KFF {
        public ZMF() {
        }

        public PKF BB { get { return new PKF("You lose!"); } }
        public PKF AB { get { return new PKF("{0} wins!"); } }

    }
}
