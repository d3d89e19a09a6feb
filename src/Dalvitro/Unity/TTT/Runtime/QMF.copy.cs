namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class QMF : ESE {
        public QMF() {
        }

        public PKF AB { get { return new PKF("armed with"); } }
        /// <summary>
        /// {0} is a placeholder filled in by the caller, so the text needs one argument.
        /// </summary>
        public PKF BB { get { return new PKF("best of {0}"); } }
        /// <summary>
        /// Needs two arguments, with a line break between the "first to" part and the match type.
        /// </summary>
        public PKF CB { get { return new PKF("in a first to {0}\n{1} match"); } }
        /// <summary>
        /// Needs two arguments, one name on each side of "vs".
        /// </summary>
        public PKF DB { get { return new PKF("{0} vs {1}. Good luck!"); } }
        public PKF EB { get { return new PKF("single set"); } }
        public PKF FB { get { return new PKF("skill:"); } }
        public PKF GB { get { return new PKF("stamina:"); } }
        public PKF HB { get { return new PKF("event"); } }

    }
}
