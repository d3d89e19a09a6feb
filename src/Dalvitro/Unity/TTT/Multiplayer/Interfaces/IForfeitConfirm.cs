/*
 * Disposable forfeit confirmation view whose AnimateOut takes an Action.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IForfeitConfirm : IView, IDisposable
    {
        void AnimateOut(Action oc);
    }
}
