/*
 * Declares two parameterless void methods: ZI and AJ.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface LW {
        void ZI();
        void AJ();
    }
}
