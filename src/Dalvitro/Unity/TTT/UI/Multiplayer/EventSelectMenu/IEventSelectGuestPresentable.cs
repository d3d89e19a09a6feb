/*
 * Guest-side event selection view. It shows the match-type select, mini-games and versus screens,
 * reports lost connections and opponent disconnects, and moves to the main menu or multiplayer
 * scene.
 */
#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

#endregion

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu
{
    public interface IEventSelectGuestPresentable : IPresentable, IView, IDisposable
    {
        /// <summary>
        /// Takes separate callbacks for confirming and cancelling, so the caller supplies both
        /// outcomes.
        /// </summary>
        void ConfirmDisconnect(Action onConfirm, Action onCancelled);
        void DisplayMatchTypeSelect(string opponentName);
        void DisplayMiniGames(string challenger);
        void DisplayVersus(IPlayer p1Player, IPlayer p2Player, ConnectionTypes connectionType);
        void LostConnection();
        void P2Disconnected(string opponentName);
        void ReadyToStart();
        /// <summary>
        /// Each SwitchToDisplay method takes the same arguments as its Display counterpart: the
        /// opponent's name, the challenger, or both players with the connection type.
        /// </summary>
        void SwitchToDisplayMatchTypeSelect(string opponentName);
        void SwitchToDisplayMiniGames(string challenger);
        
        void SwitchToDisplayVersus(IPlayer p1Player, IPlayer p2Player, ConnectionTypes connectionType);
        void SwitchToMainMenu();
        void SwitchToMultiplayer();
        /// <summary>
        /// Receives IEventSelectGuestScreenData, the same type the host view exposes as ScreenData.
        /// </summary>
        void UpdateCurrentScreen(IEventSelectGuestScreenData screenData);
        void PrepareToStartEvent();
        
    }
}
