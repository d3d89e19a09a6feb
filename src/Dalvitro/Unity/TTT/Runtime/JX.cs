/*
 * Adds TB to HX; listing YW again changes nothing, because HX already extends it.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface JX : HX, YW {
        void TB();
    }
}
