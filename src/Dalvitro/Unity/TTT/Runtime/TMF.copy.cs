/*
 * Holds the tournament round texts for the HSE variant, which also implements FSE. It has the same
 * round names and intros as the GSE variant, except that it has no HB and its IB says the event
 * starts with a group stage. Each intro sentence has one {0} slot.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class TMF : HSE, FSE {
        public TMF() {
        }

        public PKF JB { get { return new PKF("The Final of the {0}. Good luck!"); } }
        public PKF FB { get { return new PKF("final"); } }
        public PKF EB { get { return new PKF("group stage"); } }
        public PKF BB { get { return new PKF("quarter final"); } }
        public PKF GB { get { return new PKF("The Quarter Finals of the {0}"); } }
        public PKF DB { get { return new PKF("round 1"); } }
        public PKF CB { get { return new PKF("round 2"); } }
        public PKF KB { get { return new PKF("The Semi Finals of the {0}."); } }
        public PKF AB { get { return new PKF("semi final"); } }
        public PKF IB { get { return new PKF("The {0} starts with a group stage. Good luck!"); } }

    }
}
