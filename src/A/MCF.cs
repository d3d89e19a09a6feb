/*
 * Six GEF getters, reached through the Lessons property of BEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface MCF
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }

    GEF DB { get; }

    GEF EB { get; }

    GEF FB { get; }
}
