/*
 * Three GEF getters, reached through the ModeSelect property of CEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface CZE
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }
}
