/*
 * Supplies the English texts of the multiplayer screens and dialogs, one property for each. The
 * class holds no fields: every getter is expression-bodied and builds a new translations object on
 * each read. Callers that need one stable instance must keep the object they receive.
 */
using Dalvitro.Unity.TTT.UI.en.Multiplayer;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class MultiplayerTranslations : IMultiplayerTranslations
	{
		/// <summary>
		/// Reading this property twice gives two distinct BatSkinSelectorTranslations objects,
		/// because nothing here is cached.
		/// </summary>
		public IBatSkinSelectorTranslations BatSkinSelector => new BatSkinSelectorTranslations();
		public IDisconnectConfirmTranslations DisconnectConfirm => new DisconnectConfirmTranslations();
		public IDisqualificationSplashTranslations DisqualificationSplash => new DisqualificationSplashTranslations();
		public IEventDetailsTranslations EventDetails => new EventDetailsTranslations();
		public IEventTypeSelectTranslations EventTypeSelect => new EventTypeSelectTranslations();
		public IForfeitConfirmTranslations ForfeitConfirm => new ForfeitConfirmTranslations();
		public IForfeitSplashTranslations ForfeitSplash => new ForfeitSplashTranslations();
		public IGameResultsTranslations GameResults => new GameResultsTranslations();
		public IGlassTableTranslations GlassTable => new GlassTableTranslations();
		public ILobbyTranslations Lobby => new LobbyTranslations();
		public ILostConnectionTranslations LostConnection => new LostConnectionTranslations();
		public ILostConnectionGameCenterTranslations LostConnectionGameCenter => new LostConnectionGameCenterTranslations();
		public IMatchMakingCardTranslations MatchMakingCard => new MatchMakingCardTranslations();
		/// <summary>
		/// The property is named MatchResults but builds the multiplayer-specific results type,
		/// which differs from the MatchResultsTranslations that Translations.MatchResults returns.
		/// </summary>
		public IMultiplayerMatchResultsTranslations MatchResults => new MultiplayerMatchResultsTranslations();
		public IMiniGameSelectTranslations MiniGameSelect => new MiniGameSelectTranslations();
		public IModeSelectTranslations ModeSelect => new ModeSelectTranslations();
		public IMultiplayerMatchResultsSplashTranslations MultiplayerMatchResultsSplash => new MultiplayerMatchResultsSplashTranslations();
		public IOpponentQuitTranslations OpponentQuit => new OpponentQuitTranslations();
		public IOverlayMessagesTranslations OverlayMessages => new OverlayMessagesTranslations();
		public ITimeOutTranslations TimeOut => new TimeOutTranslations();
		public IVersusConfigTranslations VersusConfig => new VersusConfigTranslations();
		/// <summary>
		/// Builds a WidgetTranslations separate from the one that Translations.Widget returns,
		/// though both are of the same type.
		/// </summary>
		public IWidgetTranslations Widget => new WidgetTranslations();
	}
}
