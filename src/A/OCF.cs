/*
 * Seven GEF getters, reached through the PlayerCards property of BEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface OCF
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }

    GEF DB { get; }

    GEF EB { get; }

    GEF FB { get; }

    GEF GB { get; }
}
