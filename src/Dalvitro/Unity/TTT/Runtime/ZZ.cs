/*
 * Exposes an SBB through IL, plus three parameterless void methods.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface ZZ {
        SBB IL { get; }

        void JL();
        void FL();
        void RJ();
    }
}
