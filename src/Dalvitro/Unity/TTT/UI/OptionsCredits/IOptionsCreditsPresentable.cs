#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.OptionsCredits
{
    /// <summary>
    /// Options credits view with an animate-out call and a way to force the ads toggle on.
    /// </summary>
    public interface IOptionsCreditsPresentable : IPresentable, IView, IDisposable
    {
        void AnimateOut(Action onComplete);
        void ForceEnableAdsToggle();
    }
}
