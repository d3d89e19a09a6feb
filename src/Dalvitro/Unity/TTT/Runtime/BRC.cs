/*
 * Four-valued enum numbered 0 to 3; AB is the default.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public enum BRC {
        AB,
        BB,
        CB,
        DB
    }
}
