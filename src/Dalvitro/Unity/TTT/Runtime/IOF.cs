/*
 * Declares ten read-only BQF getters, AB through JB, that an implementer supplies.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IOF
    {
        BQF AB { get; }
        BQF BB { get; }
        BQF CB { get; }
        BQF DB { get; }
        BQF EB { get; }
        BQF FB { get; }
        BQF GB { get; }
        BQF HB { get; }
        BQF IB { get; }
        BQF JB { get; }
    }
}
