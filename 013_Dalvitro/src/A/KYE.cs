using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen shown through BJ, plus three actions.
/// </summary>
public interface KYE : LW, DW, IDisposable
{
    void BJ(Action callback);

    void YL();

    void BM();

    void AM();
}
