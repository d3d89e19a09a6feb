/*
 * Three GEF getters, reached through the SlowDown property of BEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface GZE
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }
}
