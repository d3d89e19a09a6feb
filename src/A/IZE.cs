/*
 * Seven GEF getters, reached through CEF.VersusConfig. HB also returns a GEF and takes a nullable
 * index that defaults to null.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface IZE
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }

    GEF DB { get; }

    GEF EB { get; }

    GEF FB { get; }

    GEF GB { get; }

    GEF HB(int? index = null);
}
