/*
 * Holds two invite list texts: a search progress label and the prompt for choosing whom to invite.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class ENF : EYE {
        public ENF() {
        }

        public PKF BB { get { return new PKF("Searching..."); } }
        public PKF AB { get { return new PKF("Select to invite:"); } }

    }
}
