/*
 * Holds a quit confirmation that also warns that no Reputation is earned: AB is the body and BB
 * the heading.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class JMF : QXE {
        public JMF() {
        }

        public PKF AB { get { return new PKF("If you quit now, you'll lose your progress in this event and not earn any Reputation."); } }
        public PKF BB { get { return new PKF("Quit?"); } }

    }
}
