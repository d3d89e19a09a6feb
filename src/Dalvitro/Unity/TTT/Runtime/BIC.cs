/*
 * Five-valued enum numbered 0 to 4; AB is the default.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public enum BIC {
        AB,
        BB,
        CB,
        DB,
        EB
    }
}
