using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen shown through BJ; the callback reports when it is done.
/// </summary>
public interface ACF : LW, DW, IDisposable
{
    void BJ(Action callback);
}
