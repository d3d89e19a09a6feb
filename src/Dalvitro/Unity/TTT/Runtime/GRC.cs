/*
 * Eight parameterless actions, KF through RF, none of which returns a value.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface GRC {
        void KF();
        void LF();
        void MF();
        void NF();
        void OF();
        void PF();
        void QF();
        void RF();
    }
}
