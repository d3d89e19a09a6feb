/*
 * Holds the call-outs during a match: serve and receive cues, let, tie break and sudden death.
 * Unlike the text-only entries elsewhere, most entries here pass up to three extra arguments after
 * the text, either numbers or nulls.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class YMF : ISE {
        public YMF() {
        }

        public PKF AB { get { return new PKF("go", null, null, 260); } }
        public PKF BB { get { return new PKF("replay service", null, null, 65); } }
        public PKF CB { get { return new PKF("let"); } }
        public PKF DB { get { return new PKF("next point wins!", null, null, 70); } }
        public PKF EB { get { return new PKF("sudden death"); } }
        public PKF FB { get { return new PKF("2 consecutive points needed to win!", null, null, 66); } }
        public PKF GB { get { return new PKF("tie break"); } }
        /// <summary>
        /// HB and JB share the text get ready! and differ only in their last argument, 70 against
        /// 52.
        /// </summary>
        public PKF HB { get { return new PKF("get ready!", 38, null, 70); } }
        public PKF IB { get { return new PKF("you receive", 80, null, -10); } }
        public PKF JB { get { return new PKF("get ready!", 38, null, 52); } }
        public PKF KB { get { return new PKF("your serve", 80, null, null); } }

    }
}
