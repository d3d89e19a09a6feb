#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby
{
    /// <summary>
    /// Local lobby view covering discovery, connection prompts, upgrade notices, declined
    /// invitations, timeouts at each handshake stage, and the matchmaking card.
    /// </summary>
    public interface ILocalLobbyPresentable : IPresentable, IView, IDisposable
    {
        /// <summary>
        /// The oc parameter is optional and defaults to null.
        /// </summary>
        void AnimateDialogueOut(Action oc = null);
        void AnimateOutWhenDiscovering(Action onStart);
        void ConnectingP2();
        void Discovering();
        void ErrorDuringDiscovery(Action oc);
        void InvitationDeclined(string p2Name, Action oc);
        void NoWifi(Action oc);
        /// <summary>
        /// Offers two callbacks, onUpgrade and onClose, where the player 2 upgrade notice takes a
        /// single oc.
        /// </summary>
        void P1NeedsToUpgrade(string p2Name, Action onUpgrade, Action onClose);
        void P2NeedsToUpgrade(string p2Name, Action oc);
        void P2Ready(Action oc);
        /// <summary>
        /// Accept and decline are separate callbacks, so each answer reaches the caller through its
        /// own Action.
        /// </summary>
        void PromptToConnect(string p2Name, Action onAccept, Action onDecline);
        void TimedOutAccepting(string p2Name, Action oc);
        void TimedOutHandshaking(string p2Name, Action oc);
        void TimedOutWaitingForP2ToAccept(string p2Name, Action oc);
        void UpdateMatchMakingCard();
        void WaitingForP2ToAccept(string p2Name, Action onCloseRequested);
    }
}
