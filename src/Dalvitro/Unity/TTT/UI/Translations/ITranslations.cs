/*
 * Gathers every translated text group the UI reads into one read-only root, so a screen takes an
 * ITranslations and reaches its own texts through the matching property, such as Tutorial or
 * MatchResults. Each property except Lang returns a per-screen interface from the Screens or
 * Screens.Widget namespaces. Those interfaces hand out LocalText values, and a few also offer
 * lookup methods; IEventNameTranslations.GetTitle returns a plain string. Every member is a
 * getter, so nothing in this contract sets or changes a language.
 */
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.Translations
{
   public interface ITranslations
   {
      /// <summary>
      /// This property keeps the Translations suffix in its name, unlike most of its neighbours, so
      /// call sites must spell it AdRewardTranslations.
      /// </summary>
      IAdRewardTranslations AdRewardTranslations { get; }
      IArcadeEventDetailsTranslations ArcadeEventDetails { get; }
      IArcadeLockedEventDetailsTranslations ArcadeLockedEventDetails { get; }
      IArcadeViewTranslations ArcadeView { get; }
      /// <summary>
      /// AudioSheet, ControlsSheet and EventSheet are also exposed through Widget with the same
      /// interface types. The contract does not require the two routes to return the same object,
      /// so code should not assume they are equal.
      /// </summary>
      IAudioSheetTranslations AudioSheet { get; }
      IBatDataTranslations BatData { get; }
      IBatSelectorTranslations BatSelector { get; }
      IBatSkinDataTranslations BatSkinData { get; }
      IBatSkinSelectorTranslations BatSkinSelector { get; }
      IBinderTranslations Binder { get; }
      ICareerControllerTranslations CareerController { get; }
      IBoostUnavailableDialogControllerTranslations BoostUnavailableDialogController { get; }
      ICareerEventInGameTranslations CareerEventInGame { get; }
      ICareerEventsSquaresTranslations CareerEventsSquares { get; }
      ICareerLevelControllerTranslations CareerLevelController { get; }
      ICareerProgressTranslations CareerProgress { get; }
      ICommonTranslations Common { get; }
      IControlsSheetTranslations ControlsSheet { get; }
      IEventDetailsTranslations EventDetails { get; }
      IEventNameTranslations EventName { get; }
      IEventSheetTranslations EventSheet { get; }
      IFlagDataTranslations FlagData { get; }
      IGameServiceTranslations GameService { get; }
      IGameServiceMenuViewTranslations GameServiceMenuView { get; }
      IGroupBasedKnockoutEventTranslations GroupBasedKnockoutEvent { get; }
      IHowToPlayTranslations HowToPlay { get; }
      /// <summary>
      /// The type name lacks the Translations suffix that the other groups use.
      /// </summary>
      IInGameNotifications InGameNotifications { get; }
      IKnockoutEventTranslations KnockoutEvent { get; }
      /// <summary>
      /// Lang is the only member that is a plain string rather than a translation group, and the
      /// interface does not fix its format.
      /// </summary>
      string Lang { get; }
      ILeagueWonAfterLosingLastMatchAnimatorTranslations LeagueWonAfterLosingLastMatchAnimator { get; }
      ILessonsTranslations Lessons { get; }
      IMainMenuViewTranslations MainMenuView { get; }
      IMatchIntroductionTranslations MatchIntroduction { get; }
      IMatchResultsTranslations MatchResults { get; }
      IMatchViewTranslations MatchView { get; }
      /// <summary>
      /// Like AdRewardTranslations, this property name keeps the Translations suffix.
      /// </summary>
      IMostReturnsTranslations MostReturnsTranslations { get; }
      IMultiplayerTranslations Multiplayer { get; }
      IOptionsControllerTranslations OptionsController { get; }
      IOptionsCreditsTranslations OptionsCredits { get; }
      IOverlayMessagesTranslations OverlayMessages { get; }
      IOptionsLanguageTranslations OptionsLanguage { get; }
      IPlayerCardTranslations PlayerCards { get; }
      IPointOfSaleTranslations PointOfSale { get; }
      IPrestigeExplainedTranslations PrestigeExplained { get; }
      IPrivacyPolicyTranslations PrivacyPolicy { get; }
      IProfileTranslations Profile { get; }
      IQuickGameTranslations QuickGame { get; }
      IRandomBoostGiveawayTranslations RandomBoostGiveaway { get; }
      /// <summary>
      /// The type is named in the singular, IRateUsTranslation, and must be referenced that way.
      /// </summary>
      IRateUsTranslation RateUs { get; }
      IReputationExplainedTranslations ReputationExplained { get; }
      ISlowDownTranslations SlowDown { get; }
      ITimedEventsCommonTranslations TimedEventsCommon { get; }
      ITimesUpTranslations TimesUp { get; }
      ITournamentTranslations Tournament { get; }
      ITournamentWonAnimatorTranslations TournamentWonAnimator { get; }
      ITrophyDataTranslations TrophyData { get; }
      ITrophiesViewTranslations TrophiesView { get; }
      ITrophiesWonTranslations TrophiesWon { get; }
      ITargetedAdsTranslations TargetedAds { get; }
      ITutorialTranslations Tutorial { get; }
      IUnlicensedMessageScreenTranslations UnlicensedMessageScreen { get; }
      IUnlockNewPlayerCardTranslations UnlockNewPlayerCard { get; }
      /// <summary>
      /// The legacy dialog and sheet texts are reached through this group; see IWidgetTranslations.
      /// </summary>
      IWidgetTranslations Widget { get; }
      /// <summary>
      /// The Arena group offers only a lookup method by id and has no fixed properties.
      /// </summary>
      IArenaTranslations Arena { get; }
      IWiffWaffSaysTranslations WiffWaffSays { get; }
   }
}
