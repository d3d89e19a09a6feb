/*
 * Three GEF getters, reached through the LostConnection property of CEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface FEF
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }
}
