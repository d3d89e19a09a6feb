/*
 * Host-side event selection view. It waits for player 2, shows mini-games and versus screens,
 * confirms disconnects, and reports lost connections or player 2 leaving.
 */
#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

#endregion

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu
{
    public interface IEventSelectHostPresentable : IPresentable, IView, IDisposable
    {
        /// <summary>
        /// Read-only screen data typed for the guest screen, matching what the guest view's
        /// UpdateCurrentScreen accepts.
        /// </summary>
        IEventSelectGuestScreenData ScreenData { get; }
        void ConfirmDisconnect(Action onConfirmed, Action onCancelled);
        void DisplayMiniGames(string playerName);
        
        /// <summary>
        /// The host's versus display takes the whole IHostSession, while the guest's takes two
        /// players and a connection type.
        /// </summary>
        void DisplayVersus(IHostSession session);
        void LostConnection();
        void P2Disconnected(string opponentName);
        void SwitchToMainMenu();
        void SwitchToMultiplayerScene();
        void WaitingForP2();
    }
}
