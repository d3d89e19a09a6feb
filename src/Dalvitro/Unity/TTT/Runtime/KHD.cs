/*
 * Six-valued enum numbered 0 to 5, used as FDD's collidedWith argument.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public enum KHD {
        AB,
        BB,
        CB,
        DB,
        EB,
        FB
    }
}
