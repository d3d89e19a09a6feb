/*
 * Declares PZ, a factory interface whose methods each build and return one screen or dialog
 * object. Callers pass in the data to show, such as names, game counts and session objects,
 * together with Action callbacks named for outcomes such as onContinue or onQuit. Where a host
 * variant and a guest variant both take a session, the host gets a CAB and the guest a BAB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface PZ {
        /// <summary>
        /// This takes the same player, card, back button and pairing callbacks as CreateLocalLobby,
        /// but in a different order, plus a matchMaker. Check the argument order when switching
        /// between the two.
        /// </summary>
        KY CreateOnlineLobby(GLD backButton, UW player1, KZ playerCard, Action onDiscoveryAborted, Action<CAB> onPairedAsHost, Action<BAB> onPairedAsGuest, UU matchMaker);
        BY CreateDisconnectConfirm(Action onDisconnect, Action onCancel);
        OY CreateEventSelectGuest(BAB session);
        UZ CreateEventSelectHost(CAB session, bool isRematch);
        AZ CreateEventTypeSelectGuest(string opponentName);
        BZ CreateEventTypeSelectHost(AAB session, Action onMiniGame, Action onVersus);
        UY CreateForfeitConfirm(Action onContinue, Action onClose, bool autoDispose = false);
        ZY CreateForfeitSplash(string playerName);
        GZ CreateGameResults(string winnerName, int p1Games, int p2Games, int bestOf);
        FY CreateGlassTable(HY presenter);
        JY CreateLocalLobby(UW player1, KZ playerCard, GLD backButton, Action onDiscoveryAborted, Action<CAB> onPairedAsHost, Action<BAB> onPairedAsGuest);
        YY CreateLostConnection(bool closeOnContinue, Action onContinue);
        CZ CreateMatchGuest(BAB session, IAB match);
        CZ CreateMatchHost(CAB session, IAB match);
        HZ CreateMatchResults(AAB session, YW player1, YW player2, CY eventSpecificResult, Action onContinueToNextMatch, Action onQuit, Action onContinueToMainMenu);
        DZ CreateMatchup(YW player1, YW player2);
        LY CreateMenu(UW player1, KZ playerCard, GLD backButton, Action onBackRequested);
        JW CreateMiniGameGuest(BAB session, BX model);
        JW CreateMiniGameHost(CAB session, BX model);
        EZ CreateMiniGameSelectGuest(string opponentName);
        FZ CreateMiniGameSelectHost(string playerName, Action onVersus, Action<IBB> onPlay);
        MY CreateModeSelect(GLD backButton, Action onLocalRequested, Action onOnlineRequested, Action onBackRequested);
        YZ CreateOpponentQuit(string opponentName, bool closeOnContinue, Action onContinue);
        /// <summary>
        /// Unlike the P2 splash, the P1 splash takes no player name. Both return the same ZY type
        /// as CreateForfeitSplash.
        /// </summary>
        ZY CreateP1DisqualificationSplash();
        ZY CreateP2DisqualificationSplash(string playerName);
        DAB CreateTimeOut(JBB network, JX player1, LX player2, Action onReady, Action onTimeOut);
        EAB CreateVersusConfigGuest(UW p1Player, UW p2Player, ZX connectionType);
        HBB CreateVersusConfigHost(WZ p1Player, UW p2Player, ZX connectionType, Action onMinis, Action<YX> onPlay);
    }
}
