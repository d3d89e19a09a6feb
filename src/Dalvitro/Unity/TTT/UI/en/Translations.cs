/*
 * Gives the English texts behind ITranslations, one property for each screen, widget or data area.
 * Every getter except Multiplayer constructs a new translations object on each read; Multiplayer
 * returns the one instance held in a field. Several members are implemented explicitly, so they
 * can be reached only through an ITranslations reference and not through a Translations variable.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.en
{
	public partial class Translations : ITranslations
	{
		/// <summary>
		/// Built once together with this object, so every read of ITranslations.Multiplayer yields
		/// this same instance, unlike all the other properties.
		/// </summary>
		private readonly IMultiplayerTranslations multiplayer = new en.MultiplayerTranslations();

		public IAdRewardTranslations AdRewardTranslations => new AdRewardTranslations();
		public IArcadeEventDetailsTranslations ArcadeEventDetails => new ArcadeEventDetailsTranslations();
		public IArcadeLockedEventDetailsTranslations ArcadeLockedEventDetails => new ArcadeLockedEventDetailsTranslations();
		public IArcadeViewTranslations ArcadeView => new ArcadeViewTranslations();
		public IArenaTranslations Arena => new ArenaTranslations();
		public IAudioSheetTranslations AudioSheet => new AudioSheetTranslations();
		public IBatDataTranslations BatData => new BatDataTranslations();
		public IBatSelectorTranslations BatSelector => new BatSelectorTranslations();
		public IBatSkinDataTranslations BatSkinData => new BatSkinDataTranslations();
		/// <summary>
		/// This is an explicit implementation, reachable only through ITranslations; it builds the
		/// same type as MultiplayerTranslations.BatSkinSelector, but as a separate object.
		/// </summary>
		IBatSkinSelectorTranslations ITranslations.BatSkinSelector => new BatSkinSelectorTranslations();
		public IBinderTranslations Binder => new BinderTranslations();
		public IBoostUnavailableDialogControllerTranslations BoostUnavailableDialogController => new BoostUnavailableDialogControllerTranslations();
		public ICareerControllerTranslations CareerController => new CareerControllerTranslations();
		public ICareerEventInGameTranslations CareerEventInGame => new CareerEventInGameTranslations();
		public ICareerEventsSquaresTranslations CareerEventsSquares => new CareerEventsSquaresTranslations();
		public ICareerLevelControllerTranslations CareerLevelController => new CareerLevelControllerTranslations();
		public ICareerProgressTranslations CareerProgress => new CareerProgressTranslations();
		public ICommonTranslations Common => new CommonTranslations();
		public IControlsSheetTranslations ControlsSheet => new ControlsSheetTranslations();
		/// <summary>
		/// Builds the same EventDetailsTranslations type that the multiplayer group exposes as
		/// EventDetails, but as a separate instance on each read.
		/// </summary>
		public IEventDetailsTranslations EventDetails => new EventDetailsTranslations();
		public IEventNameTranslations EventName => new EventNameTranslations();
		public IEventSheetTranslations EventSheet => new EventSheetTranslations();
		public IFlagDataTranslations FlagData => new FlagDataTranslations();
		public IGameServiceTranslations GameService => new GameServiceTranslations();
		public IGameServiceMenuViewTranslations GameServiceMenuView => new GameServiceMenuViewTranslations();
		public IGroupBasedKnockoutEventTranslations GroupBasedKnockoutEvent => new GroupBasedKnockoutEventTranslations();
		public IHowToPlayTranslations HowToPlay => new HowToPlayTranslations();
		/// <summary>
		/// The contract type is IInGameNotifications, while the object built is
		/// InGameNotificationsTranslations.
		/// </summary>
		public IInGameNotifications InGameNotifications => new InGameNotificationsTranslations();
		public IKnockoutEventTranslations KnockoutEvent => new KnockoutEventTranslations();
		/// <summary>
		/// This is the language code of this set, and because it is explicit it is visible only
		/// through ITranslations.
		/// </summary>
		string ITranslations.Lang => "en";
		public ILeagueWonAfterLosingLastMatchAnimatorTranslations LeagueWonAfterLosingLastMatchAnimator => new LeagueWonAfterLosingLastMatchAnimatorTranslations();
		ILessonsTranslations ITranslations.Lessons => new LessonsTranslations();
		public IMainMenuViewTranslations MainMenuView => new MainMenuViewTranslations();
		public IMatchIntroductionTranslations MatchIntroduction => new MatchIntroductionTranslations();
		public IMatchResultsTranslations MatchResults => new MatchResultsTranslations();
		public IMatchViewTranslations MatchView => new MatchViewTranslations();
		public IMostReturnsTranslations MostReturnsTranslations => new MostReturnsTranslations();
		IMultiplayerTranslations ITranslations.Multiplayer => multiplayer;
		public IOptionsControllerTranslations OptionsController => new OptionsControllerTranslations();
		public IOptionsCreditsTranslations OptionsCredits => new OptionsCreditsTranslations();
		/// <summary>
		/// Builds the same OverlayMessagesTranslations type as the multiplayer group, but as a
		/// separate instance on each read.
		/// </summary>
		public IOverlayMessagesTranslations OverlayMessages => new OverlayMessagesTranslations();
		public IOptionsLanguageTranslations OptionsLanguage => new OptionsLanguageTranslations();
		/// <summary>
		/// The property PlayerCards builds PlayerCardsTranslations for the IPlayerCardTranslations
		/// contract.
		/// </summary>
		IPlayerCardTranslations ITranslations.PlayerCards => new PlayerCardsTranslations();
		public IPointOfSaleTranslations PointOfSale => new PointOfSaleTranslations();
		IPrestigeExplainedTranslations ITranslations.PrestigeExplained => new PrestigeExplainedTranslations();
		public IPrivacyPolicyTranslations PrivacyPolicy => new PrivacyPolicyTranslations();
		IProfileTranslations ITranslations.Profile => new ProfileTranslations();
		public IQuickGameTranslations QuickGame => new QuickGameTranslations();
		public IRandomBoostGiveawayTranslations RandomBoostGiveaway => new RandomBoostGiveawayTranslations();
		/// <summary>
		/// The contract is the singular IRateUsTranslation, while the object built is
		/// RateUsTranslations.
		/// </summary>
		public IRateUsTranslation RateUs => new RateUsTranslations();
		IReputationExplainedTranslations ITranslations.ReputationExplained => new ReputationExplainedTranslations();
		ISlowDownTranslations ITranslations.SlowDown => new SlowDownTranslations();
		public ITimedEventsCommonTranslations TimedEventsCommon => new TimedEventsCommonTranslations();
		public ITimesUpTranslations TimesUp => new TimesUpTranslations();
		/// <summary>
		/// The returned TournamentTranslations again constructs on each of its own property reads,
		/// so a read such as Tournament.LeagueTable allocates at both levels.
		/// </summary>
		public ITournamentTranslations Tournament => new TournamentTranslations();
		public ITournamentWonAnimatorTranslations TournamentWonAnimator => new TournamentWonAnimatorTranslations();
		public ITrophyDataTranslations TrophyData => new TrophyDataTranslations();
		public ITrophiesViewTranslations TrophiesView => new TrophiesViewTranslations();
		ITrophiesWonTranslations ITranslations.TrophiesWon => new TrophiesWonTranslations();
		public ITargetedAdsTranslations TargetedAds => new TargetedAdsTranslations();
		public ITutorialTranslations Tutorial => new TutorialTranslations();
		public IUnlicensedMessageScreenTranslations UnlicensedMessageScreen => new UnlicensedMessageScreenTranslations();
		IUnlockNewPlayerCardTranslations ITranslations.UnlockNewPlayerCard => new UnlockNewPlayerCardTranslations();
		/// <summary>
		/// The WidgetTranslations built here also creates new objects on every property read. Its
		/// AudioSheet, EventSheet and ControlsSheet are separate instances of the same types that
		/// this class returns directly.
		/// </summary>
		public IWidgetTranslations Widget => new WidgetTranslations();
		public IWiffWaffSaysTranslations WiffWaffSays => new WiffWaffSaysTranslations();
	}
}
