/*
 * Holds the audio settings texts: three upper-case channel labels, a one-line description and a
 * lower-case section title.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class DMF : DSE {
        public DMF() {
        }

        public PKF AB { get { return new PKF("AMBIENT"); } }
        public PKF BB { get { return new PKF("BALL"); } }
        public PKF CB { get { return new PKF("MUSIC"); } }
        public PKF DB { get { return new PKF("Make your game sound the way you want."); } }
        public PKF EB { get { return new PKF("audio"); } }

    }
}
