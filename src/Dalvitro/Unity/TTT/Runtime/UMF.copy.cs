/*
 * Holds the group stage and league texts: standing messages, table headers and per-match lines. MB
 * and HB end in a space that is part of the text. The single letters from NB to RB are short
 * column labels, kept as they are.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class UMF : XRE {
        public UMF() {
        }

        public PKF AB { get { return new PKF("group stage"); } }
        public PKF BB { get { return new PKF("You finished the Group Stage in {0} place."); } }
        /// <summary>
        /// CB fixes the match count at 3 and JB fixes it at 5 in the text itself. Only the match
        /// number and the event name come from the {0} and {1} slots.
        /// </summary>
        public PKF CB { get { return new PKF("Match {0} of 3 in the {1} Group Stage."); } }
        public PKF DB { get { return new PKF("On to the Knockouts!"); } }
        public PKF EB { get { return new PKF("league standings"); } }
        public PKF FB { get { return new PKF("matches completed"); } }
        /// <summary>
        /// GB needs three values, and LB puts its two names on separate lines around vs.
        /// </summary>
        public PKF GB { get { return new PKF("{0} finished {1} (of {2})"); } }
        public PKF MB { get { return new PKF("pts "); } }
        public PKF NB { get { return new PKF("p"); } }
        public PKF OB { get { return new PKF("w"); } }
        public PKF PB { get { return new PKF("l"); } }
        public PKF QB { get { return new PKF("f"); } }
        public PKF RB { get { return new PKF("a"); } }
        public PKF HB { get { return new PKF("Congratulations! "); } }
        public PKF IB { get { return new PKF("You finished {0} in the {1}."); } }
        public PKF JB { get { return new PKF("Match {0} of 5 in the {1}."); } }
        public PKF KB { get { return new PKF("It's the last match in the {0}. Good luck!"); } }
        public PKF LB { get { return new PKF("{0}\nvs.\n{1}"); } }

    }
}
