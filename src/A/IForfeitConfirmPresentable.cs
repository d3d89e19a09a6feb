using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen with two callback entry points, AnimateOut and PlayCountdownEndAnimation.
/// </summary>
public interface IForfeitConfirmPresentable : LW, DW, IDisposable
{
    void AnimateOut(Action callback);

    void PlayCountdownEndAnimation(Action callback);
}
