using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen hidden through AnimateOut, plus six actions that take no arguments.
/// </summary>
public interface ITimeOutPresentable : LW, DW, IDisposable
{
    void AnimateOut(Action callback);

    void DisplayReady();

    void ForceP1Ready();

    void NetworkFailed();

    void SwitchToControls();

    void SwitchToTimeOut();

    void SwitchToSkin();
}
