/*
 * Combines HX and YW and adds UB, which takes an NAB value.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface LX : HX, YW {
        void UB(NAB winner);
    }
}
