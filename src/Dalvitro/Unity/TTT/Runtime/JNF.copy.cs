/*
 * Holds the weak-link notice for fast online games: a two-paragraph body split by a blank line, a
 * continue button and a heading.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class JNF : OKF {
        public JNF() {
        }

        public PKF AB { get { return new PKF("The link between you and your opponent is too weak for fast games.\n\nYour opponent might have a bad Internet connection or be really far away. Please try again."); } }
        public PKF BB { get { return new PKF("continue"); } }
        public PKF CB { get { return new PKF("Weak connection"); } }

    }
}
