
/*
 * LocalText text for the multiplayer lobby: its menu labels, tickers and connection status lines,
 * plus the title and body of each lobby dialog, from connecting and the invite flow to upgrade,
 * network, timeout and handshake failures.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer {
    //Key (ILobbyTranslatable) 
    //Maps To (I18N/ILobbyTranslatable)  
    public interface ILobbyTranslations {
        /// <summary>
        /// Dialog text comes in Title/Body pairs such as ConnectingP2Title and ConnectingP2Body; a
        /// pair may sit apart in the list, as GameCenterFailTitle and GameCenterFailBody do, which
        /// is harmless because member order does not matter.
        /// </summary>
        LocalText ConnectingP2Body { get;}
        LocalText ConnectingP2Title { get;}
        LocalText Discovering { get;}
        LocalText Inbox { get;}
        LocalText NoInternetBody { get;}
        LocalText NoInternetTitle { get;}
        /// <summary>
        /// P1NeedsToUpgrade also has a Button entry, while P2NeedsToUpgrade has only a Title and a
        /// Body.
        /// </summary>
        LocalText P1NeedsToUpgradeBody { get;}
        LocalText P1NeedsToUpgradeButton { get;}
        LocalText P1NeedsToUpgradeTitle { get;}
        LocalText P2NeedsToUpgradeBody { get;}
        LocalText P2NeedsToUpgradeTitle { get;}
        LocalText PlayAFriend { get;}
        LocalText Presenting { get;}
        LocalText QuickGame { get;}
        LocalText GameCenterFailTitle { get;}
        LocalText RequestSentBody { get;}
        LocalText RequestSentTitle { get;}
        LocalText SearchTheLobby { get;}
        LocalText SearchingTicker { get;}
        LocalText SendInvite { get;}
        /// <summary>
        /// The four Status entries cover connection progress: accepting an invitation, auto-match,
        /// room connected and sending an invitation.
        /// </summary>
        LocalText StatusAcceptingInvitation { get;}
        LocalText StatusAutoMatch { get;}
        LocalText StatusRoomConnected { get;}
        LocalText StatusSendingInvitation { get;}
        LocalText TimedOutBody { get;}
        LocalText TimedOutTitle { get;}
        LocalText TypeTicker { get;}
        LocalText AcceptRequestBody { get;}
        LocalText AcceptRequestTitle { get;}
        LocalText ConnectionFailBody { get;}
        LocalText ConnectionFailTitle { get;}
        LocalText FailedHandshakingBody { get;}
        LocalText FailedHandshakingTitle { get;}
        LocalText GameCenterFailBody { get;}
        LocalText InviteExpiredBody { get;}
        LocalText InviteExpiredTitle { get;}
        LocalText NetworkErrorBody { get;}
        LocalText NetworkErrorTitle { get;}
        LocalText NoWifiBody { get;}
        LocalText NoWifiTitle { get;}
        LocalText RequestDeclinedBody { get;}
        LocalText RequestDeclinedTitle { get;}
        LocalText TimedOutHandshakingBody { get;}
        LocalText TimedOutHandshakingTitle { get;}
    }
}
