/*
 * Declares six parameterless void methods, SJ through XJ.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface MW {
        void SJ();
        void TJ();
        void UJ();
        void VJ();
        void WJ();
        void XJ();
    }
}
