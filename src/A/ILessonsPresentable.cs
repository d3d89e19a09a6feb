using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen whose AnimateOut takes a delay in seconds, 0 by default.
/// </summary>
public interface ILessonsPresentable : LW, DW, IDisposable
{
    void AnimateOut(float delay = 0f);
}
