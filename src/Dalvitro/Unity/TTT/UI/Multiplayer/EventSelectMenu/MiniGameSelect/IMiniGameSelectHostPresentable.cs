#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.MiniGameSelect
{
    /// <summary>
    /// Host's mini-game selection view, which adds only an animate-out call with an oc callback.
    /// </summary>
    public interface IMiniGameSelectHostPresentable : IPresentable, IView, IDisposable
    {
        void AnimateOut(Action oc);
    }
}
