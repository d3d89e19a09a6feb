using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen hidden through AnimateOut, plus three actions.
/// </summary>
public interface IPausePresentable : LW, DW, IDisposable
{
    void AnimateOut(Action callback);

    void YL();

    void BM();

    void AM();
}
