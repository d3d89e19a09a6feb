/*
 * Mini-game counterpart of IMatchPresenter, with a session, a write-only view, a Broadcast limited
 * to reference types implementing IBroadcastEvent, and Dispose.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.UI.MiniGames
{
    public interface IMiniGamePresenter : IDisposable
    {
        ISession Session { get; }
        IMiniGamePresentable View { set; }
        void Broadcast<T>(T e) where T : class, IBroadcastEvent;
    }
}
