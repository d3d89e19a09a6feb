/*
 * Holds the labels for the match result screen: outcome tags such as DQ, forfeit and wins by
 * default, bonus names, buttons and headings.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class LNF : LFF {
        public LNF() {
        }

        /// <summary>
        /// AB and FB each contain a line break, so each of these texts spans two lines.
        /// </summary>
        public PKF AB { get { return new PKF("match\nabandoned"); } }
        public PKF BB { get { return new PKF("DQ"); } }
        public PKF CB { get { return new PKF("forfeit"); } }
        public PKF DB { get { return new PKF("Good Sport"); } }
        public PKF EB { get { return new PKF("Level Bonus"); } }
        public PKF FB { get { return new PKF("lucky\ndip"); } }
        public PKF GB { get { return new PKF("new!"); } }
        public PKF HB { get { return new PKF("quit"); } }
        public PKF IB { get { return new PKF("rematch"); } }
        public PKF JB { get { return new PKF("match results"); } }
        public PKF KB { get { return new PKF("total"); } }
        public PKF LB { get { return new PKF("Winner"); } }
        public PKF MB { get { return new PKF("wins by default"); } }

    }
}
