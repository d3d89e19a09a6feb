/*
 * Declares QV, an interface of two parameterless void methods, SB and TB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface QV {
        void SB();
        void TB();
    }
}
