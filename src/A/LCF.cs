/*
 * Seven GEF getters, reached through the MiniGameSelect property of CEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface LCF
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }

    GEF DB { get; }

    GEF EB { get; }

    GEF FB { get; }

    GEF GB { get; }
}
