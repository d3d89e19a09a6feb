/*
 * Holds the end-of-match screen labels: quit and restart buttons, results headings and two
 * statistics lists.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class XMF : YRE {
        public XMF() {
        }

        public PKF BB { get { return new PKF("restart"); } }
        public PKF CB { get { return new PKF("game results"); } }
        public PKF DB { get { return new PKF("match results"); } }
        public PKF EB { get { return new PKF("Match  Statistics"); } }
        /// <summary>
        /// FB and GB each hold three labels split by line breaks, so each one is a three-row list
        /// in a single text.
        /// </summary>
        public PKF FB { get { return new PKF("Points For:\nWinning Shots:\nAces:"); } }
        public PKF GB { get { return new PKF("Points Against:\nUnforced Errors:\nService Faults:"); } }
        public PKF AB { get { return new PKF("quit"); } }

    }
}
