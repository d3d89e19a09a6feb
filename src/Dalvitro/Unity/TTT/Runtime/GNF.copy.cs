/*
 * Holds the forfeit confirmation: a body about losing the Good Sport bonus, a heading, and yes and
 * no buttons.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class GNF : MKF {
        public GNF() {
        }

        public PKF AB { get { return new PKF("If you quit now, you won't get your Good Sport Prestige bonus."); } }
        /// <summary>
        /// CB passes extra arguments after its text, while the no button BB passes only text.
        /// </summary>
        public PKF CB { get { return new PKF("yes", null, 600, 356); } }
        public PKF BB { get { return new PKF("no"); } }
        public PKF DB { get { return new PKF("Forfeit?"); } }

    }
}
