#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.UI.MiniGames;

#endregion

namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    /// <summary>
    /// Multiplayer results view covering the continue animation, disconnect and lost-connection
    /// notices, waiting states for either or both players, and bat skin updates.
    /// </summary>
    public interface IMatchResultsPresentable : IPresentable, IView, IDisposable
    {
        void AnimateOutOnContinue(Action oc);
        void Disconnected(Action onContinue);
        void LostConnection(ConnectionTypes connectionType, Action onContinue);
        void P1Quit();
        void P2Disconnected(string opponentName, Action onContinue);
        /// <summary>
        /// Bat skin ids are ushort, limited to 0 to 65535.
        /// </summary>
        void UpdateP1BatSkin(ushort id);
        void UpdateP2BatSkin(ushort id);
        void WaitingForBothPlayers();
        void WaitingForP1();
        void WaitingForP2();
    }
}
