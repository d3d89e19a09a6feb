#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.Multiplayer.OpponentQuit
{
    /// <summary>
    /// Opponent-quit view that closes through Close(oc) rather than an AnimateOut call.
    /// </summary>
    public interface IOpponentQuitPresentable : IPresentable, IView, IDisposable
    {
        void Close(Action oc);
    }
}
