/*
 * Supplies lobby text for the ILobbyTranslations contract by wrapping Translations.Text entries in
 * LocalText. Each property getter builds a new LocalText on every read; nothing is cached, no
 * state is shared, and properties may be read in any order. The alias inside the namespace makes
 * Translations.Text resolve against Dalvitro.Unity.TTT.Translations, not the UI.Translations
 * namespace that is also in scope. Properties are listed alphabetically, so Title and Body halves
 * of a dialog are not always next to each other.
 */
using Dalvitro.Unity.TTT.UI.Multiplayer;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;

namespace Dalvitro.Unity.TTT.UI.en.Multiplayer
{
    using Translations = Dalvitro.Unity.TTT.Translations;

    /// <summary>
    /// Lobby dialogs come mostly as Title and Body pairs. Every property here maps to its own
    /// Lobby_ entry except the three noted below.
    /// </summary>
    public class LobbyTranslations : ILobbyTranslations
    {
        /// <summary>
        /// Each read returns a fresh LocalText, so comparing two reads by reference will not show
        /// that they hold the same entry.
        /// </summary>
        public LocalText AcceptRequestBody => new LocalText(Translations.Text.Lobby_AcceptRequestBody);
        public LocalText AcceptRequestTitle => new LocalText(Translations.Text.Lobby_AcceptRequestTitle);
        public LocalText ConnectingP2Body => new LocalText(Translations.Text.Lobby_ConnectingP2Body);
        public LocalText ConnectingP2Title => new LocalText(Translations.Text.Lobby_ConnectingP2Title);
        public LocalText ConnectionFailBody => new LocalText(Translations.Text.Lobby_ConnectionFailBody);
        public LocalText ConnectionFailTitle => new LocalText(Translations.Text.Lobby_ConnectionFailTitle);
        /// <summary>
        /// Discovering, Inbox, PlayAFriend, Presenting, QuickGame, SearchTheLobby and SendInvite
        /// stand alone, with no Title or Body partner.
        /// </summary>
        public LocalText Discovering => new LocalText(Translations.Text.Lobby_Discovering);
        public LocalText FailedHandshakingBody => new LocalText(Translations.Text.Lobby_FailedHandshakingBody);
        public LocalText FailedHandshakingTitle => new LocalText(Translations.Text.Lobby_FailedHandshakingTitle);
        public LocalText GameCenterFailBody => new LocalText(Translations.Text.Lobby_GameCenterFailBody);
        public LocalText GameCenterFailTitle => new LocalText(Translations.Text.Lobby_GameCenterFailTitle);
        public LocalText Inbox => new LocalText(Translations.Text.Lobby_Inbox);
        public LocalText InviteExpiredBody => new LocalText(Translations.Text.Lobby_InviteExpiredBody);
        public LocalText InviteExpiredTitle => new LocalText(Translations.Text.Lobby_InviteExpiredTitle);
        public LocalText NetworkErrorBody => new LocalText(Translations.Text.Lobby_NetworkErrorBody);
        public LocalText NetworkErrorTitle => new LocalText(Translations.Text.Lobby_NetworkErrorTitle);
        /// <summary>
        /// NoInternetBody keeps its own Lobby_ entry even though its title is shared with
        /// NoWifiTitle.
        /// </summary>
        public LocalText NoInternetBody => new LocalText(Translations.Text.Lobby_NoInternetBody);
        /// <summary>
        /// NoInternetTitle and NoWifiTitle share the No_network_found entry, so editing that entry
        /// changes both titles. Their bodies stay separate.
        /// </summary>
        public LocalText NoInternetTitle => new LocalText(Translations.Text.No_network_found);
        public LocalText NoWifiBody => new LocalText(Translations.Text.Lobby_NoWifiBody);
        /// <summary>
        /// NoWifiTitle reads the same entry as NoInternetTitle, so any rename of No_network_found
        /// must update both properties.
        /// </summary>
        public LocalText NoWifiTitle => new LocalText(Translations.Text.No_network_found);
        public LocalText P1NeedsToUpgradeBody => new LocalText(Translations.Text.Lobby_P1NeedsToUpgradeBody);
        /// <summary>
        /// Only the P1 upgrade case has a button entry; the P2 upgrade case has just a Title and a
        /// Body.
        /// </summary>
        public LocalText P1NeedsToUpgradeButton => new LocalText(Translations.Text.Lobby_P1NeedsToUpgradeButton);
        public LocalText P1NeedsToUpgradeTitle => new LocalText(Translations.Text.Lobby_P1NeedsToUpgradeTitle);
        public LocalText P2NeedsToUpgradeBody => new LocalText(Translations.Text.Lobby_P2NeedsToUpgradeBody);
        public LocalText P2NeedsToUpgradeTitle => new LocalText(Translations.Text.Lobby_P2NeedsToUpgradeTitle);
        public LocalText PlayAFriend => new LocalText(Translations.Text.Lobby_PlayAFriend);
        public LocalText Presenting => new LocalText(Translations.Text.Lobby_Presenting);
        public LocalText QuickGame => new LocalText(Translations.Text.Lobby_QuickGame);
        public LocalText RequestDeclinedBody => new LocalText(Translations.Text.Lobby_RequestDeclinedBody);
        public LocalText RequestDeclinedTitle => new LocalText(Translations.Text.Lobby_RequestDeclinedTitle);
        public LocalText RequestSentBody => new LocalText(Translations.Text.Lobby_RequestSentBody);
        public LocalText RequestSentTitle => new LocalText(Translations.Text.Lobby_RequestSentTitle);
        /// <summary>
        /// SearchingTicker and TypeTicker are the two ticker entries, each a single property with
        /// no Title or Body partner.
        /// </summary>
        public LocalText SearchingTicker => new LocalText(Translations.Text.Lobby_SearchingTicker);
        public LocalText SearchTheLobby => new LocalText(Translations.Text.Lobby_SearchTheLobby);
        public LocalText SendInvite => new LocalText(Translations.Text.Lobby_SendInvite);
        public LocalText StatusAcceptingInvitation => new LocalText(Translations.Text.Lobby_StatusAcceptingInvitation);
        /// <summary>
        /// StatusAutoMatch reuses Searching_EL, the same entry
        /// MatchMakingCardTranslations.Searching reads, so the two always show the same text.
        /// </summary>
        public LocalText StatusAutoMatch => new LocalText(Translations.Text.Searching_EL);
        /// <summary>
        /// StatusRoomConnected and StatusSendingInvitation, like StatusAcceptingInvitation, each
        /// read their own Lobby_Status entry; only StatusAutoMatch borrows a shared one.
        /// </summary>
        public LocalText StatusRoomConnected => new LocalText(Translations.Text.Lobby_StatusRoomConnected);
        public LocalText StatusSendingInvitation => new LocalText(Translations.Text.Lobby_StatusSendingInvitation);
        /// <summary>
        /// Alphabetical order puts TimedOutBody and TimedOutTitle around the handshaking pair,
        /// though they form one dialog.
        /// </summary>
        public LocalText TimedOutBody => new LocalText(Translations.Text.Lobby_TimedOutBody);
        public LocalText TimedOutHandshakingBody => new LocalText(Translations.Text.Lobby_TimedOutHandshakingBody);
        public LocalText TimedOutHandshakingTitle => new LocalText(Translations.Text.Lobby_TimedOutHandshakingTitle);
        public LocalText TimedOutTitle => new LocalText(Translations.Text.Lobby_TimedOutTitle);
        /// <summary>
        /// Any new property the interface adds needs a matching Translations.Text entry, or this
        /// class will not compile.
        /// </summary>
        public LocalText TypeTicker => new LocalText(Translations.Text.Lobby_TypeTicker);
    }
}
