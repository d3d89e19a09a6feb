/*
 * Seven-valued enum numbered 0 to 6; AB is the default.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public enum JAB {
        AB,
        BB,
        CB,
        DB,
        EB,
        FB,
        GB
    }
}
