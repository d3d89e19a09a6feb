/*
 * Holds three tier labels, club, national and international, in AB, BB and CB order.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class FMF : QRE {
        public FMF() {
        }

        public PKF AB { get { return new PKF("club"); } }
        public PKF BB { get { return new PKF("national"); } }
        public PKF CB { get { return new PKF("international"); } }

    }
}
