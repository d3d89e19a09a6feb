/*
 * Holds one forfeit announcement, with a {0} slot before the word forfeits.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class VMF : HFF {
        public VMF() {
        }

        public PKF AB { get { return new PKF("{0} forfeits!"); } }

    }
}
