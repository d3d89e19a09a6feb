using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen shown through BJ with a completion callback.
/// </summary>
public interface GBF : LW, DW, IDisposable
{
    void BJ(Action callback);
}
