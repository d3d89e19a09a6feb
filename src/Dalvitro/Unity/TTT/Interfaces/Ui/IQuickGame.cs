using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    /// <summary>
    /// Quick-game setup screen; disposable because it owns views and resources that must be
    /// released. The view is usable after animate-out finishes and oc runs.
    /// </summary>
    public interface IQuickGame : IView, IDisposable
    {
        void AnimateOut(Action oc = null);

        void DisplayForDirectAccess();
    }
}
