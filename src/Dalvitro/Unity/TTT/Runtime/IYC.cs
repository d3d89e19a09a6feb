/*
 * Four parameterless methods, MB to PB, each returning a ZHB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface IYC {
        ZHB MB();
        ZHB NB();
        ZHB OB();
        ZHB PB();
    }
}
