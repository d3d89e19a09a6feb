/*
 * Read-only contract of 37 GEF properties, AB through ZB and then AC through KC. It is reached
 * through the Lobby property of CEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Every member is a getter of the same GEF type, so a caller tells entries apart only by property
/// name.
/// </summary>
public interface BZE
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

    GEF LB { get; }

    GEF MB { get; }

    GEF NB { get; }

    GEF OB { get; }

    GEF PB { get; }

    GEF QB { get; }

    GEF RB { get; }

    GEF SB { get; }

    GEF TB { get; }

    GEF UB { get; }

    GEF VB { get; }

    GEF WB { get; }

    GEF XB { get; }

    GEF YB { get; }

    GEF ZB { get; }

    GEF AC { get; }

    GEF BC { get; }

    GEF CC { get; }

    GEF DC { get; }

    GEF EC { get; }

    GEF FC { get; }

    GEF GC { get; }

    GEF HC { get; }

    GEF IC { get; }

    GEF JC { get; }

    GEF KC { get; }
}
