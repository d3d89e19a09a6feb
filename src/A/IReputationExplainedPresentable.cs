using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen that AnimateOut hides, running a callback when it is done.
/// </summary>
public interface IReputationExplainedPresentable : LW, DW, IDisposable
{
    void AnimateOut(Action callback);
}
