/*
 * Holds shared short labels: placing ordinals from first to sixth and common buttons such as back,
 * play, ok and go.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class MMF : TRE {
        public MMF() {
        }

        /// <summary>
        /// The ordinals run in order from HB to MB, so place n from 1 to 6 is the nth of them. For
        /// example, place 3 is JB, 3rd. There is no ordinal past sixth.
        /// </summary>
        public PKF HB { get { return new PKF("1st"); } }
        public PKF IB { get { return new PKF("2nd"); } }
        public PKF JB { get { return new PKF("3rd"); } }
        public PKF KB { get { return new PKF("4th"); } }
        public PKF LB { get { return new PKF("5th"); } }
        public PKF MB { get { return new PKF("6th"); } }
        public PKF NB { get { return new PKF("arcade"); } }
        public PKF AB { get { return new PKF("back"); } }
        public PKF BB { get { return new PKF("play"); } }
        public PKF CB { get { return new PKF("continue"); } }
        public PKF DB { get { return new PKF("no"); } }
        public PKF EB { get { return new PKF("ok"); } }
        public PKF FB { get { return new PKF("yes"); } }
        public PKF GB { get { return new PKF("go!"); } }

    }
}
