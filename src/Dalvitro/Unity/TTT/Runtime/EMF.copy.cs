/*
 * Holds the bat picker texts: three stat labels ending in a colon, a locked marker and the
 * instruction to flick through the bats.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class EMF : PRE {
        public EMF() {
        }

        public PKF AB { get { return new PKF("control:"); } }
        public PKF BB { get { return new PKF("item locked"); } }
        public PKF CB { get { return new PKF("speed:"); } }
        public PKF DB { get { return new PKF("spin:"); } }
        public PKF EB { get { return new PKF("Flick left / right through the available bats."); } }

    }
}
