#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.PrestigeExplained
{
    /// <summary>
    /// Prestige explanation view, which adds only an animate-out call with an oc callback.
    /// </summary>
    public interface IPrestigeExplainedPresentable : IPresentable, IView, IDisposable
    {
        void AnimateOut(Action oc);
    }
}
