/*
 * Four GEF getters, reached through the PrestigeExplained property of BEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface PCF
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }

    GEF DB { get; }
}
