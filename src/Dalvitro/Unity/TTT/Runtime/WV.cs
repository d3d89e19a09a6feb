/*
 * Declares two parameterless methods that return nothing.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface WV {
        void QJ();
        void RJ();
    }
}
