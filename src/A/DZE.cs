/*
 * Two GEF getters, reached through CEF.MultiplayerMatchResultsSplash.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface DZE
{
    GEF AB { get; }

    GEF BB { get; }
}
