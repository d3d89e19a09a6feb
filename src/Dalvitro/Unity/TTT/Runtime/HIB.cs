/*
 * Numbering starts at 1, so default(HIB), which is 0, matches no member.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public enum HIB {
        AB = 1,
        BB,
        CB,
        DB,
        EB
    }
}
