/*
 * Holds a restart confirmation that limits the restart to the current match within a tournament:
 * AB is the body and BB the heading.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class LMF : QXE {
        public LMF() {
        }

        public PKF AB { get { return new PKF("You'll restart this match, not the whole tournament."); } }
        public PKF BB { get { return new PKF("Restart?"); } }

    }
}
