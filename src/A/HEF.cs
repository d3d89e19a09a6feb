/*
 * Three GEF getters, reached through the OpponentQuit property of CEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface HEF
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }
}
