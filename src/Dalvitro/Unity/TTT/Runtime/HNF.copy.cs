/*
 * Holds the disconnect confirmation: a body asking about returning home, yes and no buttons, and a
 * heading. Only the yes button passes extra arguments, as in the forfeit dialog.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class HNF : NKF {
        public HNF() {
        }

        public PKF AB { get { return new PKF("Sure you want to disconnect and return to the Home screen?"); } }
        public PKF BB { get { return new PKF("yes", null, 600, 375); } }
        public PKF CB { get { return new PKF("no"); } }
        public PKF DB { get { return new PKF("Disconnect?"); } }

    }
}
