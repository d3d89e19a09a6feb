/*
 * Eleven GEF getters, AB to KB, reached through the BatSkinSelector property of both BEF and CEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface RCF
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }

    GEF DB { get; }

    GEF EB { get; }

    GEF FB { get; }

    GEF GB { get; }

    GEF HB { get; }

    GEF IB { get; }

    GEF JB { get; }

    GEF KB { get; }
}
