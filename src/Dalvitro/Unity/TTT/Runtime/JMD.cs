/*
 * Twelve members numbered 0 to 11; KutoStatic is 0 and is the default.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public enum JMD {
        KutoStatic,
        KutoClub,
        KutoNational,
        KutoInternational,
        KutoWorld,
        KutoGold,
        KutoWin,
        KutoLose,
        KutoFightLeft,
        KutoFightRight,
        KutoQuitLeft,
        KutoQuitRight
    }
}
