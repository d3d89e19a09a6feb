/*
 * Thirteen GEF getters, AB to MB, reached through CEF.MatchResults. The type is also the parameter
 * of three JXE methods.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface EZE
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }

    GEF DB { get; }

    GEF EB { get; }

    GEF FB { get; }

    GEF GB { get; }

    GEF HB { get; }

    GEF IB { get; }

    GEF JB { get; }

    GEF KB { get; }

    GEF LB { get; }

    GEF MB { get; }
}
