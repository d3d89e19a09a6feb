using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Listener with 31 notifications; KC and TC take a VCD value and NC takes an NAB value.
/// </summary>
public interface KOE
{
    void YB();

    void ZB();

    void AC();

    void BC();

    void CC();

    void DC();

    void EC();

    void FC();

    void GC();

    void HC();

    void IC();

    void JC();

    void KC(VCD value);

    void LC();

    void MC();

    void NC(NAB value);

    void OC();

    void PC();

    void QC();

    void RC();

    void SC();

    void TC(VCD value);

    void UC();

    void VC();

    void WC();

    void XC();

    void YC();

    void ZC();

    void AD();

    void BD();

    void CD();
}
