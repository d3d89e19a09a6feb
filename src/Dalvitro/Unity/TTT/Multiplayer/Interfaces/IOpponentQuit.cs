/*
 * Disposable opponent-quit notice, closed through Close with an Action.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IOpponentQuit : IView, IDisposable
    {
        void Close(Action oc);
    }
}
