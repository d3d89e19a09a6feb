/*
 * Two-valued enum; AB is 0 and is the default value.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public enum APB {
        AB,
        BB
    }
}
