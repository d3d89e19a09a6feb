#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.Multiplayer.ForfeitConfirm
{
    /// <summary>
    /// Forfeit confirmation view with two animations, a plain exit and a countdown-end one, each
    /// reporting through oc.
    /// </summary>
    public interface IForfeitConfirmPresentable : IPresentable, IView, IDisposable
    {
        void AnimateOut(Action oc);
        void PlayCountdownEndAnimation(Action oc);
    }
}
