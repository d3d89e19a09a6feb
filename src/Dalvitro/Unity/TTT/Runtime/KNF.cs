/*
 * Holds the texts for choosing the game type: a waiting line and a host prompt, each with a {0}
 * slot, and two short type labels.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class KNF : RIF {
        public KNF() {
        }

        public PKF AB { get { return new PKF("Waiting for {0} to select the game type"); } }
        public PKF BB { get { return new PKF("{0}, you're the host! Now choose your game type..."); } }
        public PKF CB { get { return new PKF("minis"); } }
        public PKF DB { get { return new PKF("vs"); } }

    }
}
