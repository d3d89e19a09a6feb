/*
 * Host-side event selection that starts mini games from just a player name, or versus play from a
 * full host session.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IEventSelectHost : IView, IDisposable
    {
        void StartWithMiniGames(string playerName);
        void StartWithVersus(IHostSession session);
    }
}
