/*
 * Four GEF getters, reached through the EventTypeSelect property of CEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface NCF
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }

    GEF DB { get; }
}
