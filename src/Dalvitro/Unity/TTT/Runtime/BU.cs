/*
 * Three parameterless actions, HB, IB and JB, with no return values.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface BU {
        void HB();
        void IB();
        void JB();
    }
}
