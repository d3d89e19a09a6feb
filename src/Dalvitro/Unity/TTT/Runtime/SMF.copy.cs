/*
 * Holds the tournament round texts for the GSE variant, which also implements FSE. AB to FB are
 * lower-case round names, and GB to KB are one-sentence intros, each with one {0} slot. Compared
 * with the HSE variant, this one adds HB for round 2, and its IB welcomes players without
 * mentioning a group stage.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class SMF : GSE, FSE {
        public SMF() {
        }

        public PKF JB { get { return new PKF("The Final of the {0}. Good luck!"); } }
        public PKF FB { get { return new PKF("final"); } }
        public PKF EB { get { return new PKF("group stage"); } }
        public PKF BB { get { return new PKF("quarter final"); } }
        public PKF GB { get { return new PKF("The Quarter Finals of the {0}."); } }
        public PKF DB { get { return new PKF("round 1"); } }
        public PKF HB { get { return new PKF("Round 2 of the {0}."); } }
        public PKF CB { get { return new PKF("round 2"); } }
        public PKF KB { get { return new PKF("The Semi Finals of the {0}."); } }
        public PKF AB { get { return new PKF("semi final"); } }
        public PKF IB { get { return new PKF("Welcome to the {0}. Good luck!"); } }

    }
}
