/*
 * Three-valued enum numbered 0 to 2; AB is the default.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public enum AZB {
        AB,
        BB,
        CB
    }
}
