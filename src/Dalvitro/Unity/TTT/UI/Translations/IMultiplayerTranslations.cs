/*
 * Groups the translation sets for 22 multiplayer screens and widgets as get-only properties, one
 * per screen, from lobby and matchmaking through time-out and results splashes.
 */
#region

using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;

#endregion

namespace Dalvitro.Unity.TTT.UI.Translations
{
    public interface IMultiplayerTranslations
    {
        IBatSkinSelectorTranslations BatSkinSelector { get; }
        IDisconnectConfirmTranslations DisconnectConfirm { get; }
        IDisqualificationSplashTranslations DisqualificationSplash { get; }
        IEventDetailsTranslations EventDetails { get; }
        IEventTypeSelectTranslations EventTypeSelect { get; }
        IForfeitConfirmTranslations ForfeitConfirm { get; }
        IForfeitSplashTranslations ForfeitSplash { get; }
        IGameResultsTranslations GameResults { get; }
        IGlassTableTranslations GlassTable { get; }
        ILobbyTranslations Lobby { get; }
        ILostConnectionTranslations LostConnection { get; }
        ILostConnectionGameCenterTranslations LostConnectionGameCenter { get; }
        IMatchMakingCardTranslations MatchMakingCard { get; }
        /// <summary>
        /// Its type is the same IMultiplayerMatchResultsTranslations that the result factory's
        /// disqualification, forfeit and won-by-default methods take.
        /// </summary>
        IMultiplayerMatchResultsTranslations MatchResults { get; }
        IMiniGameSelectTranslations MiniGameSelect { get; }
        IModeSelectTranslations ModeSelect { get; }
        IMultiplayerMatchResultsSplashTranslations MultiplayerMatchResultsSplash { get; }
        IOpponentQuitTranslations OpponentQuit { get; }
        IOverlayMessagesTranslations OverlayMessages { get; }
        ITimeOutTranslations TimeOut { get; }
        IVersusConfigTranslations VersusConfig { get; }
        IWidgetTranslations Widget { get; }
    }
}
