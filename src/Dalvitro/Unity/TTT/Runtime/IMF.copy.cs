/*
 * Holds the reward breakdown labels for the end of an event. Most end in a colon and label one
 * bonus line, with KB as the total. EB, HB and MB have no colon.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class IMF : SRE {
        public IMF() {
        }

        public PKF AB { get { return new PKF("Achievement Bonus:"); } }
        public PKF BB { get { return new PKF("Back-to-back Bonus:"); } }
        public PKF CB { get { return new PKF("Balls Hit Bonus:"); } }
        /// <summary>
        /// MB sits among the early entries here but carries the last letter, so the declaration
        /// order does not match the letters.
        /// </summary>
        public PKF MB { get { return new PKF("career progress"); } }
        public PKF DB { get { return new PKF("Event Finish:"); } }
        public PKF EB { get { return new PKF("Faults"); } }
        public PKF FB { get { return new PKF("Longest Rally Bonus:"); } }
        public PKF GB { get { return new PKF("No Faults Bonus:"); } }
        public PKF HB { get { return new PKF("Perfect!"); } }
        public PKF IB { get { return new PKF("Reputation Earned:"); } }
        public PKF JB { get { return new PKF("Returns Bonus:"); } }
        public PKF KB { get { return new PKF("Total Reputation:"); } }
        /// <summary>
        /// LB has the same text as the ZB heading in the challenge descriptions.
        /// </summary>
        public PKF LB { get { return new PKF("Wiff Waff says:"); } }

    }
}
