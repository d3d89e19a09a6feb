using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    /// <summary>
    /// Quick-game setup screen; disposable because it owns views and resources that must be
    /// released.
    /// </summary>
    public interface IQuickGame : IView, IDisposable
    {
        void AnimateOut(Action onComplete);

        void DisplayForDirectAccess();
    }
}
