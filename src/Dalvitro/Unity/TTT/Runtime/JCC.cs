/*
 * AB takes an HHC.BHC kind, a QD target and two int callbacks, and returns an HDC.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface JCC {
        HDC AB(HHC.BHC kind, QD target, System.Action<int> first, System.Action<int> second);
    }
}
