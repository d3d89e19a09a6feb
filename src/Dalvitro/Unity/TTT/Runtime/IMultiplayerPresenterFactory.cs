/*
 * Factory for every multiplayer screen presenter. Screens that differ by role come in Host and
 * Guest pairs: the host side usually takes HostSession or ISession and the callbacks that drive
 * the flow, and the guest side takes GuestSession or only the opponent name. Results from a screen
 * come back through Action callbacks passed at creation, not through return values. Each method
 * returns the presenter interface for its screen.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IMultiplayerPresenterFactory
	{
		IDisconnectConfirmPresenter CreateDisconnectConfirm(Action onDisconnect, Action onCancel);
		IEventSelectGuestPresenter CreateEventSelectGuest(GuestSession session);
		IEventSelectHostPresenter CreateEventSelectHost(HostSession session, bool isRematch);
		IEventTypeSelectGuestPresenter CreateEventTypeSelectGuest(string opponentName);
		IEventTypeSelectHostPresenter CreateEventTypeSelectHost(ISession session, Action onMiniGame, Action onVersus);
		/// <summary>
		/// autoDispose defaults to false when not passed.
		/// </summary>
		IForfeitConfirmPresenter CreateForfeitConfirm(Action onContinue, Action onClose, bool autoDispose = false);
		IForfeitSplashPresenter CreateForfeitSplash(string playerName);
		/// <summary>
		/// Takes the winner name, each side's game count, and the bestOf total.
		/// </summary>
		IGameResultsPresenter CreateGameResults(string winnerName, int p1Games, int p2Games, int bestOf);
		IGlassTablePresenter CreateGlassTable(IGlassTableContent presenter);
		/// <summary>
		/// Pairing ends in one of two callbacks, which hand over a HostSession or a GuestSession
		/// depending on the role won. onDiscoveryAborted covers the cancelled search.
		/// </summary>
		ILocalLobbyPresenter CreateLocalLobby(IPlayer player1, IPlayerCardPresenter playerCard, IBackButton backButton, Action onDiscoveryAborted, Action<HostSession> onPairedAsHost, Action<GuestSession> onPairedAsGuest);
		ILostConnectionPresenter CreateLostConnection(bool closeOnContinue, Action onContinue);
		IMatchPresenter CreateMatchGuest(GuestSession session, MatchModel match);
		IMatchPresenter CreateMatchHost(HostSession session, MatchModel model);
		/// <summary>
		/// Three continuation callbacks: next match, quit, and return to main menu.
		/// </summary>
		IMatchResultsPresenter CreateMatchResults(ISession session, INetPlayer player1, INetPlayer player2, IEventResult eventSpecificResult, Action onContinueToNextMatch, Action onQuit, Action onContinueToMainMenu);
		IMatchupPresenter CreateMatchup(INetPlayer player1, INetPlayer player2);
		IMenuPresenter CreateMenu(IPlayer player1, IPlayerCardPresenter playerCard, IBackButton backButton, Action onBackRequested);
		IMiniGamePresenter CreateMiniGameGuest(GuestSession session, MiniGameModel model);
		IMiniGamePresenter CreateMiniGameHost(HostSession session, MiniGameModel model);
		IMiniGameSelectGuestPresenter CreateMiniGameSelectGuest(string opponentName);
		IMiniGameSelectHostPresenter CreateMiniGameSelectHost(string playerName, Action onVersus, Action<MiniGame> onPlay);
		IModeSelectPresenter CreateModeSelect(IBackButton backButton, Action onLocalRequested, Action onOnlineRequested, Action onBackRequested);
		/// <summary>
		/// Same callbacks as CreateLocalLobby, but the back button comes first and an IMatchMaker
		/// is added last, so arguments cannot be moved across positionally.
		/// </summary>
		IOnlineLobbyPresenter CreateOnlineLobby(IBackButton backButton, IPlayer player1, IPlayerCardPresenter playerCard, Action onDiscoveryAborted, Action<HostSession> onPairedAsHost, Action<GuestSession> onPairedAsGuest, IMatchMaker matchMaker);
		IOpponentQuitPresenter CreateOpponentQuit(string opponentName, bool closeOnContinue, Action onContinue);
		/// <summary>
		/// The player-one splash takes no name, while the player-two splash takes playerName.
		/// </summary>
		IForfeitSplashPresenter CreateP1DisqualificationSplash();
		IForfeitSplashPresenter CreateP2DisqualificationSplash(string playerName);
		ITimeOutPresenter CreateTimeOut(INetworkSession network, IControlledPlayer player1, IRemotePlayer player2, Action onReady, Action onTimeOut);
		IVersusConfigGuestPresenter CreateVersusConfigGuest(IPlayer p1Player, IPlayer p2Player, ConnectionType connectionType);
		/// <summary>
		/// Only the host version takes callbacks and an ILocalPlayer; onPlay delivers the chosen
		/// VersusConfig. The guest version takes two IPlayer values and a connection type.
		/// </summary>
		IVersusConfigHostPresenter CreateVersusConfigHost(ILocalPlayer p1Player, IPlayer p2Player, ConnectionType connectionType, Action onMinis, Action<VersusConfig> onPlay);
	}
}
