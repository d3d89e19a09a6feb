#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.Multiplayer.TimeOut
{
    /// <summary>
    /// Time-out view that switches among time-out, controls and skin panels, shows ready state, can
    /// force player 1 ready, and reports network failure.
    /// </summary>
    public interface ITimeOutPresentable : IPresentable, IView, IDisposable
    {
        void AnimateOut(Action oc);
        void DisplayReady();
        void ForceP1Ready();
        void NetworkFailed();
        void SwitchToControls();
        void SwitchToTimeOut();
        void SwitchToSkin();
    }
}
