#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.Pause
{
    /// <summary>
    /// Pause view that animates out and switches among three numbered tabs, 0 to 2.
    /// </summary>
    public interface IPausePresentable : IPresentable, IView, IDisposable
    {
        void AnimateOut(Action oc);

        void SwitchToTab0();
        void SwitchToTab1();
        void SwitchToTab2();
    }
}
