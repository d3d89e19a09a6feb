/*
 * Holds match-length labels for best of one, three and five, plus a score text with two slots and
 * a game-number text with one {0} slot.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class ANF : OIF {
        public ANF() {
        }

        /// <summary>
        /// CB is five and AB is one, so the letters do not follow the count.
        /// </summary>
        public PKF CB { get { return new PKF("(best of five)"); } }
        public PKF AB { get { return new PKF("(best of one)"); } }
        public PKF BB { get { return new PKF("(best of three)"); } }
        public PKF DB { get { return new PKF("{0} - {1}"); } }
        public PKF EB { get { return new PKF("game {0}!"); } }

    }
}
