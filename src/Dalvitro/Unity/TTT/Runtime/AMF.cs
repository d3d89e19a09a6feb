/*
 * Supplies three fixed texts for a locked event: a multi-line notice, a continue label and a
 * locked label, each built as a new PKF on every read.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class AMF : PXE {
        public AMF() {
        }

        public PKF BB { get { return new PKF("Sorry, but this event is locked!\n\nYou unlock events by winning\nin Career Mode. Best get busy!"); } }
        public PKF CB { get { return new PKF("continue"); } }
        public PKF AB { get { return new PKF("locked"); } }

    }
}
