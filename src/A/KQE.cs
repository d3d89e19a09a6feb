/*
 * Contract exposing fifteen typed read-only properties, YB to MC, plus methods. ZC and BD each
 * also have an overload that takes two bools.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface KQE
{
    TQE YB { get; }

    XPE ZB { get; }

    ZPE AC { get; }

    UQE BC { get; }

    XQE CC { get; }

    WQE DC { get; }

    VPE EC { get; }

    BRE FC { get; }

    WPE GC { get; }

    DQE HC { get; }

    EQE IC { get; }

    YPE JC { get; }

    GQE KC { get; }

    HQE LC { get; }

    FRE MC { get; }

    /// <summary>
    /// NC and CD accept listener objects, of types KOE and CQE respectively.
    /// </summary>
    void NC(KOE listener);

    void OC(string text);

    void PC(string text);

    void QC();

    void RC();

    void SC(VCD value, string text);

    void TC();

    void UC();

    void VC();

    void WC();

    void XC();

    void YC();

    void ZC();

    void ZC(bool first, bool second);

    void AD();

    void BD();

    void BD(bool first, bool second);

    void CD(CQE listener);

    void DD();
}
