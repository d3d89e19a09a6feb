/*
 * Six-valued enum numbered 0 to 5; AB is the default.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public enum END {
        AB,
        BB,
        CB,
        DB,
        EB,
        FB
    }
}
