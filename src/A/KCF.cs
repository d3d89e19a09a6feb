/*
 * Five GEF getters, reached through the GameResults property of CEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface KCF
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }

    GEF DB { get; }

    GEF EB { get; }
}
