/*
 * Holds the restart confirmation for an event: AB is the body warning that progress is lost and BB
 * is the heading.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class HMF : QXE {
        public HMF() {
        }

        public PKF AB { get { return new PKF("If you restart, you'll lose your progress in this event."); } }
        public PKF BB { get { return new PKF("Restart?"); } }

    }
}
