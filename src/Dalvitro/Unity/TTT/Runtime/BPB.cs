/*
 * AB is 0, then BB is 2, CB 3 and DB 4; no member has 1.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public enum BPB {
        AB,
        BB = 2,
        CB,
        DB
    }
}
