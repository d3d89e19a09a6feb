/*
 * Enumeration of eight values, numbered 0 to 7 in the order declared.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public enum NAB {
        AB,
        BB,
        Hide,
        Lose,
        P1,
        P2,
        VB,
        WB
    }
}
