using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen hidden through AnimateOut; the callback reports when it is done.
/// </summary>
public interface IPrestigeExplainedPresentable : LW, DW, IDisposable
{
    void AnimateOut(Action callback);
}
