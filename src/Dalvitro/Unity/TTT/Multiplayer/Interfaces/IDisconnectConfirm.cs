/*
 * Disposable disconnect confirmation view; AnimateOut's Action argument is optional and defaults
 * to null.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IDisconnectConfirm : IView, IDisposable
    {
        void AnimateOut(Action oc = null);
    }
}
