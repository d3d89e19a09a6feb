/*
 * Enumerates three values, numbered 0, 1 and 2 in declaration order.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public enum ZX {
        AB,
        BB,
        GameCenter
    }
}
