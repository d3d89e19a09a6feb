/*
 * Holds a match restart confirmation saying the entry stake is not paid again: AB is the body and
 * BB the heading.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class KMF : QXE {
        public KMF() {
        }

        public PKF AB { get { return new PKF("You'll restart this match but you won't pay your entry stake again."); } }
        public PKF BB { get { return new PKF("Restart?"); } }

    }
}
