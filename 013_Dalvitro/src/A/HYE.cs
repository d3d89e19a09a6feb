using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen shown through BJ, plus six actions that take no arguments.
/// </summary>
public interface HYE : LW, DW, IDisposable
{
    void BJ(Action callback);

    void VL();

    void WL();

    void XL();

    void YL();

    void ZL();

    void AM();
}
