/*
 * Two-valued enum; AB is 0 and is the default.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public enum GBB {
        AB,
        BB
    }
}
