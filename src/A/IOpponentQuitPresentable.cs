using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen closed through Close rather than AnimateOut.
/// </summary>
public interface IOpponentQuitPresentable : LW, DW, IDisposable
{
    void Close(Action callback);
}
