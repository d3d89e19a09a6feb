/*
 * Four-valued enum with members numbered 0 to 3 in order.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public enum BAD {
        AB,
        BB,
        CB,
        DB
    }
}
