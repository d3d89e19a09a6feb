/*
 * Holds the session detail labels. Most end in a colon and head one line of detail, such as DB
 * Event Type. FB, JB, LB and MB are lower-case event type values without a colon. KB labels the
 * top prize and GB the session coach.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class OMF : URE {
        public OMF() {
        }

        public PKF AB { get { return new PKF("Arena:"); } }
        public PKF BB { get { return new PKF("Challenge:"); } }
        public PKF CB { get { return new PKF("Challenger:"); } }
        public PKF DB { get { return new PKF("Event Type:"); } }
        public PKF EB { get { return new PKF("Game Style:"); } }
        public PKF FB { get { return new PKF("mini game"); } }
        public PKF GB { get { return new PKF("Session Coach:"); } }
        public PKF HB { get { return new PKF("Session Details:"); } }
        public PKF IB { get { return new PKF("Special Guest:"); } }
        public PKF JB { get { return new PKF("throwdown"); } }
        public PKF KB { get { return new PKF("Top Prize:"); } }
        public PKF LB { get { return new PKF("tournament"); } }
        public PKF MB { get { return new PKF("training"); } }

    }
}
