using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen hidden through AnimateOut, plus six actions that take no arguments.
/// </summary>
public interface ITimeOutPresentable : LW, DW, IDisposable
{
    void AnimateOut(Action callback);

    void VL();

    void WL();

    void XL();

    void YL();

    void ZL();

    void AM();
}
