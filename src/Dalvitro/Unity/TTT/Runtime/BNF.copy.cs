/*
 * Holds the disqualification texts: a fixed heading and a line with a {0} slot before the word
 * disqualified.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class BNF : BYE {
        public BNF() {
        }

        public PKF AB { get { return new PKF("You're outta here!"); } }
        public PKF BB { get { return new PKF("{0} disqualified!"); } }

    }
}
