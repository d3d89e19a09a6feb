/*
 * Four GEF getters, reached through the ForfeitConfirm property of CEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface DEF
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }

    GEF DB { get; }
}
