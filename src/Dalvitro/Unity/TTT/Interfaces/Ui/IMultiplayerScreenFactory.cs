/*
 * Declares one creation method per multiplayer screen, each returning that screen's own interface
 * and taking plain Action callbacks for the choices it offers. The lobby's paired callbacks hand
 * out an IHostSession or an IGuestSession, and those are the session types that the separate host
 * and guest creators below require.
 */
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface IMultiplayerScreenFactory
	{
		IDisconnectConfirm CreateDisconnectConfirm(Action onDisconnect, Action onCancel);

		IEventSelectGuest CreateEventSelectGuest(IGuestSession session);

		/// <summary>
		/// isRematch lets the host event select be built for a rematch; the guest variant takes no
		/// such flag.
		/// </summary>
		IEventSelectHost CreateEventSelectHost(IHostSession session, bool isRematch);

		IEventTypeGuest CreateEventTypeSelectGuest(string opponentName);

		IEventTypeSelectHost CreateEventTypeSelectHost(ISession session, Action onMiniGame, Action onVersus);

		/// <summary>
		/// autoDispose defaults to false here, unlike CreateLittleHouseLegacyDialog in
		/// ITempWidgetFactory, where it defaults to true.
		/// </summary>
		IForfeitConfirm CreateForfeitConfirm(Action onContinue, Action onClose, bool autoDispose = false);

		/// <summary>
		/// Three creators share IMatchResultsSplash: forfeit and P2 disqualification take a player
		/// name, while P1 disqualification takes none.
		/// </summary>
		IMatchResultsSplash CreateForfeitSplash(string playerName);

		IGameResults CreateGameResults(string winnerName, int p1Games, int p2Games, int bestOf);

		IGlassTableView CreateGlassTable(IGlassTablePresenter presenter);

		/// <summary>
		/// Each paired callback receives one session type, host or guest, while onDiscoveryAborted
		/// carries no argument.
		/// </summary>
		ILocalLobbyScreen CreateLocalLobby(IPlayer player1, IPlayerCard playerCard, IBackButton backButton, Action onDiscoveryAborted, Action<IHostSession> onPairedAsHost, Action<IGuestSession> onPairedAsGuest);

		ILostConnection CreateLostConnection(bool closeOnContinue, ConnectionTypes connectionType, Action onContinue);

		IMatchView CreateMatchGuest(IGuestSession session, MatchModel match);

		IMatchView CreateMatchHost(IHostSession session, MatchModel model);

		IMultiplayerMatchResults CreateMatchResults(ISession session, IMultiPlayer player1, IMultiPlayer player2, IEventSpecificResult eventSpecificResult, Action onContinueToNextMatch, Action onQuit, Action onContinueToMainMenu);

		IMatchup CreateMatchup(IMultiPlayer player1, IMultiPlayer player2);

		IMenu CreateMenu(IPlayer player1, IPlayerCard playerCard, IBackButton backButton, Action onBackRequested);

		IMiniGameSelectGuest CreateMiniGameSelectGuest(string challenger);

		IMiniGameSelectHost CreateMiniGameSelectHost(string opponentName, Action onVersus, Action onPlay);

		IModeSelect CreateModeSelect(IBackButton backButton, Action onLocalRequested, Action onOnlineRequested, Action onBackRequested);

		IOpponentQuit CreateOpponentQuit(string opponentName, bool closeOnContinue, Action onContinue);
		IMatchResultsSplash CreateP1DisqualificationSplash();
		IMatchResultsSplash CreateP2DisqualificationSplash(string playerName);

		ITimeOut CreateTimeOut(INetwork network, IMatchPlayer1 player1, IMatchPlayer2 player2, Action onReady, Action onTimeOut);

		IVersusConfigGuest CreateVersusConfigGuest(IPlayer p1Player, IPlayer p2Player, ConnectionTypes connectionType);

		/// <summary>
		/// Only the host variant takes callbacks, and onPlay receives a VsConfigData; its first
		/// player is typed IMultiplayerHost rather than IPlayer.
		/// </summary>
		IVersusConfigHost CreateVersusConfigHost(IMultiplayerHost p1Player, IPlayer p2Player, ConnectionTypes connectionType, Action onMinis, Action<VsConfigData> onPlay);

		IZoneFightView CreateZoneFight(IZoneFightPresenter presenter);
	}
}
