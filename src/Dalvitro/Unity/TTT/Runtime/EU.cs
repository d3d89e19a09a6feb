/*
 * Fourteen read-only properties: six ints (AB, and EB to IB) and eight strings (BB to DB, and JB
 * to NB).
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface EU {
        int AB { get; }
        string BB { get; }
        string CB { get; }
        string DB { get; }
        int EB { get; }
        int FB { get; }
        int GB { get; }
        int HB { get; }
        int IB { get; }
        string JB { get; }
        string KB { get; }
        string LB { get; }
        string MB { get; }
        string NB { get; }
    }
}
