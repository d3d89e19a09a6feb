using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen shown through NJ rather than BJ.
/// </summary>
public interface KDF : LW, DW, IDisposable
{
    void NJ(Action callback);
}
