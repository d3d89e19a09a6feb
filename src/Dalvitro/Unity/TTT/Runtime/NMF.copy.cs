/*
 * Holds the touch control options. The grip, offset and opacity settings each have a heading and a
 * one-line description, and there are also the absolute and relative follow modes. The texts group
 * by setting: CB Grip goes with AB and its choices BB penhold and DB western; FB Offset goes with
 * EB; HB Opacity goes with GB; KB and MB are the follow modes, and LB describes them. IB points to
 * Options, and JB and NB are titles.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class NMF : AYE {
        public NMF() {
        }

        public PKF AB { get { return new PKF("How you'd like to hold the bat."); } }
        public PKF DB { get { return new PKF("western"); } }
        public PKF BB { get { return new PKF("penhold"); } }
        public PKF CB { get { return new PKF("Grip"); } }
        public PKF EB { get { return new PKF("Where the bat rests under your finger."); } }
        public PKF FB { get { return new PKF("Offset"); } }
        public PKF GB { get { return new PKF("The visibility of your bat."); } }
        public PKF HB { get { return new PKF("Opacity"); } }
        public PKF IB { get { return new PKF("Get detailed bat control information in Options."); } }
        public PKF JB { get { return new PKF("controls"); } }
        public PKF KB { get { return new PKF("absolute"); } }
        public PKF LB { get { return new PKF("How the bat should follow your finger."); } }
        public PKF MB { get { return new PKF("relative"); } }
        public PKF NB { get { return new PKF("Touch"); } }

    }
}
