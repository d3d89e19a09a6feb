/*
 * Disposable time-out view whose AnimateOut takes an Action.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface ITimeOut : IView, IDisposable
    {
        void AnimateOut(Action oc);
    }
}
