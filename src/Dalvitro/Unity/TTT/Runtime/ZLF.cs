/*
 * Holds identifier-like strings: six challenge stems, each in a Lower_ and an Upper_ form, plus
 * arcade, lock and sticker.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class ZLF : NRE {
        public ZLF() {
        }

        public PKF OB { get { return new PKF("arcade"); } }
        public PKF MB { get { return new PKF("lock"); } }
        /// <summary>
        /// The letters do not pair the two forms by a fixed offset. mostReturns is CB in the Lower_
        /// group but GB in the Upper_ group, and accuracyZones is AB against IB. Match the forms by
        /// their text, not by letter arithmetic.
        /// </summary>
        public PKF AB { get { return new PKF("Lower_accuracyZones"); } }
        public PKF FB { get { return new PKF("Lower_halfTable"); } }
        public PKF DB { get { return new PKF("Lower_littleHouse"); } }
        public PKF CB { get { return new PKF("Lower_mostReturns"); } }
        public PKF BB { get { return new PKF("Lower_skittles"); } }
        public PKF EB { get { return new PKF("Lower_squares"); } }
        public PKF NB { get { return new PKF("sticker"); } }
        public PKF IB { get { return new PKF("Upper_accuracyZones"); } }
        public PKF KB { get { return new PKF("Upper_halfTable"); } }
        public PKF LB { get { return new PKF("Upper_littleHouse"); } }
        public PKF GB { get { return new PKF("Upper_mostReturns"); } }
        public PKF HB { get { return new PKF("Upper_skittles"); } }
        public PKF JB { get { return new PKF("Upper_squares"); } }

    }
}
