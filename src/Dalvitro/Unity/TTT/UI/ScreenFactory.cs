/*
 * Builds screen views and hands them back behind their interfaces, most often by creating a
 * presenter that holds the caller's callbacks, a view model from the arguments, and a view that
 * gets the matching section of the translations this factory holds. The constructor stores the
 * translations, passes them to TranslationsProvider and creates the tournament and times-up
 * sub-factories; the multiplayer and temporary-widget factories are left for a derived class to
 * assign. Services such as repositories, the point of sale and the advert service are fetched
 * through SL.Get inside each method rather than held in fields. Many views are given the factory
 * itself, so a screen can open further screens through the same instance. The nested factories
 * follow the same pattern, each keeping only the translation sections it needs.
 */
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.UI
{
    using Analytics;
    using Data;
    using DTO;
    using Interfaces;
    using Interfaces.GameServices;
    using Interfaces.Ui;
    using Models;
    using Models.Multiplayer;
    using Models.Repositories;
    using Scenes.Dev;
    using Scenes.Match.CareerEvents;
    using Scenes.MainMenu.Models;
    using Scenes.MainMenu.ViewModels.Career;
    using Scenes.Match.ViewModels;
    using Services.Adverts;
    using Temp;
    using Translations;
    using Translations.Screens;
    using Dalvitro.Unity.Services;
    using Dalvitro.Unity.TTT.Multiplayer;
    using Dalvitro.Unity.TTT.Multiplayer.Domain;
    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
    using Dalvitro.Unity.Ui.Orthographic;
    using Dalvitro.Unity.Widgets;
    using AdReward;
    using AwardPlayerCard;
    using BatSelector;
    using BatSkinSelector;
    using BatSkinSelector.PointOfSaleDialogs;
    using BatSkinSelector.Tab;
    using BoostExplanation;
    using CareerProgress;
    using DartsOfFury;
    using EventDetails;
    using EventDetails.Arcade;
    using EventDetails.Old;
    using GetBoost;
    using HowToPlay;
    using Knockout;
    using Knockout.Horizontal;
    using Knockout.Vertical;
    using LeagueTable;
    using Lessons;
    using MatchStatus;
    using Multiplayer.DisconnectConfirm;
    using Multiplayer.EventSelectMenu;
    using Multiplayer.EventSelectMenu.EventTypeSelect;
    using Multiplayer.EventSelectMenu.MiniGameSelect;
    using Multiplayer.EventSelectMenu.VersusConfig;
    using Multiplayer.Events.GlassTable;
    using Multiplayer.Events.ZoneFight;
    using Multiplayer.ForfeitConfirm;
    using Multiplayer.GameResults;
    using Multiplayer.LocalLobby;
    using Multiplayer.LostConnection;
    using Multiplayer.Matchup;
    using Multiplayer.Menu;
    using Multiplayer.ModeSelect;
    using Multiplayer.OpponentQuit;
    using Multiplayer.TimeOut;
    using NoMoreAds;
    using OptionsCredits;
    using OptionsLanguage;
    using Pause;
    using PointOfSale;
    using PrestigeExplained;
    using PrivacyPolicy;
    using Profile;
    using QuickGame;
    using QuickTips;
    using RateUs;
    using ReputationExplained;
    using SlowDown;
    using TargetedAds;
    using TimesUp.Arcade;
    using TimesUp.Career;
    using TrophiesWon;
    using UnlockNewPlayerCard;
    using Widget;
    using Widget.Cards;
    using Widget.Sheets;
    using Widget.Sheets.MatchEventDescription;

    using IPlayer = Dalvitro.Unity.TTT.Models.Domain.IPlayer;
    using IMatchPlayer = Dalvitro.Unity.TTT.Scenes.Match.Models.IPlayer;
    using SummaryScoreCard = Dalvitro.Unity.TTT.Scenes.Match.Models.SummaryScoreCard;
    using Group = Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments.Group;
    using Pair = Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments.Pair;
    using LeagueMatch = Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments.LeagueMatch;
    using IKnockoutEvent = Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments.IKnockoutEvent;
    using IRestartMatches = Dalvitro.Unity.TTT.Scenes.Match.Controllers.IRestartMatches;
    using BoostMeterController = Dalvitro.Unity.TTT.Scenes.Match.Controllers.BoostMeterController;
    using ReputationController = Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career.ReputationController;
    using ModelsBatSkin = Dalvitro.Unity.TTT.Models.BatSkin;
    using MatchResultsView = Dalvitro.Unity.TTT.UI.MatchResults.MatchResultsView;
    using MatchResultsVM = Dalvitro.Unity.TTT.UI.MatchResults.MatchResultsVM;
    using MatchResultsPresenter = Dalvitro.Unity.TTT.UI.MatchResults.MatchResultsPresenter;
    using MultiplayerMatchResultsView = Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.MatchResultsView;
    using MultiplayerMatchResultsVM = Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.MatchResultsVM;
    using MultiplayerMatchResultsPresenter = Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.MatchResultsPresenter;
    using MatchView = Dalvitro.Unity.TTT.UI.Match.MatchView;
    using MatchGuestPresenter = Dalvitro.Unity.TTT.UI.Match.MatchGuestPresenter;
    using MatchHostPresenter = Dalvitro.Unity.TTT.UI.Match.MatchHostPresenter;

    /// <summary>
    /// A factory to construct screen presenters with the ability to abstract between
    /// multiple screen implementations. There is no guarantee that consecutive calls
    /// to create screens will result in screens of the same implementation. Therefore,
    /// call state does not have to be honored for properly designed presenters.
    /// </summary>
    public abstract class ScreenFactory : IScreenFactory
    {
        /// <summary>
        /// The full translation set, read section by section in each create method so that each
        /// view gets only the group it displays.
        /// </summary>
        private readonly ITranslations translations;

        /// <summary>
        /// Hands the translations to TranslationsProvider before anything else, so any view built
        /// afterwards sees the same translation set this factory holds.
        /// </summary>
        protected ScreenFactory(ITranslations translations)
        {
            // Stored before the sub-factories are built, though those take their sections straight
            // from the parameter rather than from this field.
            this.translations = translations;
            TranslationsProvider.Inintialise(translations);

            // Both sub-factories are built here in the base constructor, so unlike Multiplayer and
            // TempWidgets they are usable without a subclass; each receives two translation
            // sections.
            Tournament = new TournamentFactory(translations.Tournament, translations.Common);
            // TimesUp gets the event-name section as well, which its arcade screen uses to turn an
            // event index into a title.
            TimesUp = new TimesUpFactory(translations.TimesUp, translations.EventName);
        }

        /// <summary>
        /// Set only by subclasses; stays null until a derived factory assigns a concrete
        /// multiplayer factory.
        /// </summary>
        public IMultiplayerScreenFactory Multiplayer { get; protected set; }

        /// <summary>
        /// Set only by subclasses, like Multiplayer; null until a derived factory assigns it.
        /// </summary>
        public ITempWidgetFactory TempWidgets { get; protected set; }

        /// <summary>
        /// Assigned by the base constructor; the protected setter lets a derived factory replace it
        /// with its own tournament factory.
        /// </summary>
        public ITournamentFactory Tournament { get; protected set; }

        /// <summary>
        /// Assigned by the base constructor, like Tournament, and replaceable by a derived factory
        /// through the protected setter.
        /// </summary>
        public ITimesUpFactory TimesUp { get; protected set; }

        /// <summary>
        /// Rebuilds the career progress screen from a saved game state, while CreateCareerProgress
        /// below builds it from live results; both end in the same view and presenter types.
        /// </summary>
        public ICareerProgress CreateRecoverCareerProgress(CareerProgressViewModelGameState viewModel, int[] trophyIds, Action onContinue)
        {
            // The model is built straight from the saved state and trophy ids by constructor, not
            // through the Create helper used for a fresh result.
            var model = new CareerProgressVM(viewModel, trophyIds, translations.CareerProgress);
            // The presenter holds only onContinue; the view also receives this factory and the
            // career progress translations.
            return new CareerProgressView(model, new CareerProgressPresenter(onContinue), this, translations.CareerProgress);
        }

        /// <summary>
        /// Eight values describe a just-finished event; they are all forwarded to
        /// CareerProgressVM.Create together with the career progress translations.
        /// </summary>
        public ICareerProgress CreateCareerProgress(StartingDetails startingDetails, string finish, Medal medal, bool requiresFade, int[] trophyIds, bool newLevelUnlocked, string prosOpinion, Action onContinue)
        {
            // The argument order differs from the parameter list: the translations go in before
            // prosOpinion, which is passed last.
            var model = CareerProgressVM.Create(startingDetails, finish, medal, requiresFade, trophyIds, newLevelUnlocked, translations.CareerProgress, prosOpinion);
            return new CareerProgressView(model, new CareerProgressPresenter(onContinue), this, translations.CareerProgress);
        }

        /// <summary>
        /// The presenter gets only the return callback; the event id and back button go straight to
        /// the view.
        /// </summary>
        public IArcadeLockedEventDetails CreateArcadeLockedEventDetails(int eventId, IBackButton backButton, Action returnToParent)
        {
            var presenter = new ArcadeLockedEventDetailsPresenter(returnToParent);
            // Three translation sections are passed: the locked screen's own, the event names and
            // the arcade event details group.
            return new ArcadeLockedEventDetailsView(eventId, backButton, presenter, translations.ArcadeLockedEventDetails, translations.EventName, translations.ArcadeEventDetails);
        }

        /// <summary>
        /// Creates the player card for the player to view an award.
        /// </summary>
        public IAwardPlayerCard CreateAwardPlayerCard(IPlayer player, Action onClose)
        {
            // The factory passes itself in so the card view can open further screens through
            // the same factory.
            return new AwardPlayerCardView(this, player, onClose);
        }

        /// <summary>
        /// selectedIndex and the models go into the view model; the Action&lt;int&gt; callback is
        /// held by the presenter.
        /// </summary>
        public IBatSelector CreateBatSelector(Action<int> returnToParent, int selectedIndex, BatSelectorModel[] model)
        {
            // The view gets presenter, view model and the bat selector translations, in that
            // order.
            return new BatSelectorView(new BatSelectorPresenter(returnToParent), new BatSelectorVM(model, selectedIndex), translations.BatSelector);
        }

        /// <summary>
        /// A factory method to construct the <see cref="BatSkinSelectorView"/> screen
        /// for a player.
        /// </summary>
        public IBatSkinSelector CreateBatSkinSelector(IPlayer player, ushort currentPlayerSkinId, Action onClosed)
        {
            // The point-of-sale service is looked up here through SL.Get and handed to the
            // presenter along with the player and the close callback.
            var presenter = new BatSkinSelectorPresenter(player, SL.Get<IPointOfSale>(), onClosed);
            // Besides the current skin id, the model reads the player's name, prestige and best
            // bat id, and gets the skin and lucky dip repositories from SL.
            var model = new BatSkinsVM(
                SL.Get<IBatSkinRepo>(),
                currentPlayerSkinId,
                player.Name,
                SL.Get<ILuckyDipRepo>(),
                player.Prestige,
                player.BestBatId);

            // The view receives this factory so it can create the point-of-sale dialogs defined
            // further down in this class.
            return new BatSkinSelectorView(this, model, presenter, translations.BatSkinSelector);
        }

        /// <summary>
        /// onClosed defaults to null and is forwarded as is; no translations are passed to this
        /// screen.
        /// </summary>
        public IDartsOfFury CreateDartsOfFury(CrossPromoSource source, Action onClosed = null)
        {
            // The presenter receives onClosed first and the source second, the reverse of this
            // method's parameter order.
            return new DartsOfFuryView(new DartsOfFuryPresenter(onClosed, source));
        }

        /// <summary>
        /// Two callbacks are taken: one to prepare the return and one to perform it.
        /// </summary>
        public IOptionsLanguage CreateOptionsLanguage(Action prepareToReturnToParentMenu, Action returnToParentMenu)
        {
            // The presenter is given the language saved in the profile settings at the moment this
            // screen is created.
            var presenter = new OptionsLanguagePresenter(Settings.Profile.Language, prepareToReturnToParentMenu, returnToParentMenu);
            // The view model is constructed with no arguments; the presenter carries the language
            // and callbacks.
            return new OptionsLanguageView(new OptionsLanguageVM(), presenter, translations.OptionsLanguage);
        }

        /// <summary>
        /// layer is optional and forwarded even when null; zOrder and batIndex pass through
        /// unchanged to the dialog.
        /// </summary>
        public IPointOfSaleOfferDialog CreatePointOfSaleOfferDialog(float zOrder, int batIndex, ModelsBatSkin batSkinVm, Layer layer = null)
        {
            // The model wraps only the bat skin; the bat index goes to the dialog itself.
            var model = new SkinPointOfSaleOfferDialogVM(batSkinVm);
            // The dialog also receives the native back listener from SL, so it can react to the
            // platform back action.
            return new SkinPointOfSaleOfferDialog(model, zOrder, batIndex, translations.BatSkinSelector, SL.Get<INativeBackListener>(), layer);
        }

        /// <summary>
        /// A factory method to construct the <see cref="LessonsView"/>
        /// for the player to select a lesson.
        /// </summary>
        public ILessons CreateLessons(Action onClosed, Action<LessonType> onTutorialSelected)
        {
            // Both callbacks are held by the presenter; onTutorialSelected receives the chosen
            // lesson type.
            var presenter = new LessonsPresenter(onClosed, onTutorialSelected);
            // The lesson list comes from the saved tutorial settings rather than from a parameter,
            // so every lessons screen shows the same set.
            var model = new LessonsVM(Settings.Tutorial, translations.Lessons);

            // The lessons translations are passed to both the model and the view.
            return new LessonsView(model, presenter, translations.Lessons);
        }

        /// <summary>
        /// Each of the three public GetBoost methods forwards to the private helper and differs
        /// only in the ad placement it names.
        /// </summary>
        public IGetBoostView CreateGetBoostForMatch(Action<bool> onClosed)
        {
            // Uses the in-match placement; the bool passed to onClosed comes from the presenter.
            return CreateGetBoost(onClosed, AdPlacement.BoostInMatch);
        }

        public IGetBoostView CreateGetBoostForMainMenu(Action<bool> onClosed)
        {
            // Uses the main menu placement with the same presenter and view setup.
            return CreateGetBoost(onClosed, AdPlacement.BoostInMainMenu);
        }

        public IGetBoostView CreateGetBoostForCareerBinders(Action<bool> onClosed)
        {
            // Uses the career binders placement with the same presenter and view setup.
            return CreateGetBoost(onClosed, AdPlacement.BoostInCareerBinders);
        }

        /// <summary>
        /// The translations hold no GetBoost group, so the view gets none and shows its own title.
        /// </summary>
        private IGetBoostView CreateGetBoost(Action<bool> onClosed, AdPlacement placement)
        {
            // The presenter is given the point-of-sale and advert services from SL, the close
            // callback and the placement, so each entry point reports its own placement.
            var presenter = new GetBoostPresenter(SL.Get<IPointOfSale>(), SL.Get<IAdvertService>(), onClosed, placement);
            // The purchasable-boost repository goes to the view rather than to the presenter.
            return new GetBoostView(presenter, null, SL.Get<IBoostPurchasableRepo>());
        }

        /// <summary>
        /// Worked example: with allEventsUnlocked false, nextThreshold 100 and reputationAfter 100,
        /// the &gt;= test makes newLevelUnlocked true; with reputationAfter 99 it is false; with
        /// allEventsUnlocked true it is false whatever the reputation.
        /// </summary>
        public IAdReward CreateReputationAdReward(Action onClosed, int repuationBefore, int reputationAfter, int previousThreshold, int nextThreshold, bool allEventsUnlocked)
        {
            // Once every event is unlocked the reward can unlock no further level.
            var newLevelUnlocked = !allEventsUnlocked && reputationAfter >= nextThreshold;
            // Before, after and both thresholds are passed through unchanged; only the new-level
            // flag is computed here.
            var model = new AdRewardVM(repuationBefore, reputationAfter, previousThreshold, nextThreshold, newLevelUnlocked, translations.AdRewardTranslations);
            // The ad reward translations go to both the model and the view; the presenter holds
            // only onClosed.
            return new AdRewardView(model, new AdRewardPresenter(onClosed), translations.AdRewardTranslations);
        }

        /// <summary>
        /// The back button goes to the view; the two callbacks go to the presenter.
        /// </summary>
        public IQuickGame CreateQuickGame(IPlayer player, IBackButton backButton, Action returnToParentMenu, Action onPlayRequested)
        {
            // The model gets the player, card data derived from the player and the highest arena
            // id from the current capabilities.
            var model = new QuickGameVM(player, PlayerCardData.From(player), Capabilities.Instance.MaxArenaId);
            var presenter = new QuickGamePresenter(returnToParentMenu, onPlayRequested);

            // The view receives this factory plus three translation sections: quick game, common
            // and arena.
            return new QuickGameView(this, backButton, model, presenter, translations.QuickGame, translations.Common, translations.Arena);
        }

        /// <summary>
        /// Like the language screen, this takes a prepare-to-return callback and a return callback.
        /// </summary>
        public IOptionsCredits CreateOptionsCredits(Action prepareToReturnToParentMenu, Action returnToParentMenu)
        {
            // The presenter, not the view, is given the advert service and this factory, so any
            // screen it opens is built here as well.
            var presenter = new OptionsCreditsPresenter(prepareToReturnToParentMenu, returnToParentMenu, SL.Get<IAdvertService>(), this);
            // The view gets only the presenter and the credits translations.
            return new OptionsCreditsView(presenter, translations.OptionsCredits);
        }

        /// <summary>
        /// A factory method to construct the <see cref="PauseView"/> for the player to handle
        /// close and quit interactions.
        /// </summary>
        public IPause CreatePause(MatchDetails matchDetails, bool displayRestart, IPlayer player, Action requestQuit, Action requestRestart, Action requestResume)
        {
            // The match variant builds its model from the match details; the skin repository comes
            // from SL.
            var model = PauseViewModel.CreateForMatch(displayRestart, SL.Get<IBatSkinRepo>(), player, matchDetails);
            // Both public pause methods end in the private overload, so the presenter and view
            // setup is identical for matches and mini games.
            return CreatePause(model, requestQuit, requestRestart, requestResume);
        }

        /// <summary>
        /// Takes no match details, since a mini game has none to show.
        /// </summary>
        public IPause CreatePauseForMiniGame(bool displayRestart, IPlayer player, Action requestQuit, Action requestRestart, Action requestResume)
        {
            // CreateForMinis uses the same restart flag, skin repository and player, but no match
            // details.
            var model = PauseViewModel.CreateForMinis(displayRestart, SL.Get<IBatSkinRepo>(), player);
            return CreatePause(model, requestQuit, requestRestart, requestResume);
        }

        /// <summary>
        /// The presenter only holds the three callbacks; the restart callback is still required
        /// even when the restart button is not displayed.
        /// </summary>
        private IPause CreatePause(PauseViewModel model, Action requestQuit, Action requestRestart, Action requestResume)
        {
            // The presenter receives the three callbacks in quit, restart, resume order.
            var presenter = new PausePresenter(requestQuit, requestRestart, requestResume);
            // The sheet translations are set through an object initializer, so they are assigned
            // only after the view's constructor has run.
            return new PauseView(presenter, model, translations.Common)
            {
                ControlTranslation = translations.ControlsSheet,
                AudioTranslations = translations.AudioSheet,
                EventTranslations = translations.EventSheet
            };
        }

        /// <summary>
        /// Takes no arguments; the store name comes from the market adapter registered in SL.
        /// </summary>
        public IPointOfSaleView CreatePointOfSale()
        {
            // The store name is read once when the view is created.
            return new PointOfSaleView(SL.Get<IMarketAdapter>().StoreName, translations.PointOfSale);
        }

        /// <summary>
        /// prestigePoints is unsigned, so it can never be negative.
        /// </summary>
        public IPrestigeExplained CreatePrestigeExplained(uint prestigePoints, Action onClosed)
        {
            // The presenter holds only onClosed; the points and lucky dip repository go to the
            // view's Create helper.
            var presenter = new PrestigeExplainedPresenter(onClosed);
            // Built through the static Create helper instead of a constructor, unlike the other
            // explained screens.
            return PrestigeExplainedView.Create(presenter, prestigePoints, SL.Get<ILuckyDipRepo>(), translations.PrestigeExplained);
        }

        /// <summary>
        /// Returned as a legal dialog, the same interface the targeted ads screens use.
        /// </summary>
        public ILegalDialog CreatePrivacyPolicy(Action onContinue)
        {
            // The presenter is built inline and holds only onContinue.
            return new PrivacyPolicyView(new PrivacyPolicyPresenter(onContinue), translations.PrivacyPolicy);
        }

        /// <summary>
        /// A factory method to construct the <see cref="ProfileView"/> screen
        /// for the player to view their profile.
        /// </summary>
        public IProfile CreateProfile(IPlayer player, Action onClose, IPlayerCard playerCard = null, bool animateInCard = true)
        {
            // animateInCard is only handed to the model; the card passed as playerCard may be
            // null and is forwarded as is.
            var model = new ProfileVM(player, SL.Get<IBatSkinRepo>(), animateInCard);
            // The presenter is given the player as well as the close callback.
            var presenter = new ProfilePresenter(onClose, player);

            // The view gets this factory as its first argument so it can open further screens, and
            // the optional card goes last.
            return new ProfileView(this, model, presenter, translations.Profile, playerCard);
        }

        /// <summary>
        /// boostWon is passed straight to the view; no model is built.
        /// </summary>
        public IRandomBoostGiveaway CreateRandomBoostGiveaway(int boostWon, Action onRequestedClose)
        {
            // This screen has no presenter, so the close callback goes directly to the view.
            return new RandomBoostGiveawayView(boostWon, onRequestedClose, translations.RandomBoostGiveaway);
        }

        /// <summary>
        /// displayNever goes into the view model together with the rate-us translations.
        /// </summary>
        public IRateUs CreateRateUs(bool displayNever)
        {
            // The presenter is constructed with no arguments, and the same translations are given
            // to both the model and the view.
            return new RateUsView(new RateUsVM(translations.RateUs, displayNever), new RateUsPresenter(), translations.RateUs);
        }

        /// <summary>
        /// A factory method to construct the <see cref="ReputationExplainedView" /> screen
        /// for the player to review what reputation is.
        /// </summary>
        public IReputationExplained CreateReputationExplained(uint reputation, Action onClosed)
        {
            // The presenter holds only the close callback; all displayed values go into the model.
            var presenter = new ReputationExplainedPresenter(onClosed);
            // The threshold of the next event is shared by every reputation screen; only the
            // reputation count varies per call.
            var model = new ReputationExplainedVM(
                reputation,
                CareerEventProvider.NextEventThreshold,
                translations.ReputationExplained);

            // The same translations section is passed to the model and to the view.
            return new ReputationExplainedView(model, presenter, translations.ReputationExplained);
        }

        /// <summary>
        /// All three callbacks default to null; the presenter receives them in continue, quit,
        /// restart order, unlike the parameter order here.
        /// </summary>
        public IMatchResults CreateResultsForGame(IMatchPlayer player1, IMatchPlayer player2, SummaryScoreCard scoreCard, Action onQuit = null, Action onRestart = null, Action onContinue = null)
        {
            // CreateForGame takes no quit/restart flag, while the match version below does.
            var model = MatchResultsVM.CreateForGame(player1, player2, scoreCard, translations.MatchResults);
            // The string literal is the only presenter argument that differs from the match
            // version below.
            var presenter = new MatchResultsPresenter(onContinue, onQuit, onRestart, "Game Results");

            // The view gets this factory first, so it can open further screens through it.
            return new MatchResultsView(this, model, presenter, translations.MatchResults);
        }

        /// <summary>
        /// quitRestart defaults to true and is handed only to the model.
        /// </summary>
        public IMatchResults CreateResultsForMatch(IMatchPlayer player1, IMatchPlayer player2, SummaryScoreCard scoreCard, Action onQuit = null, Action onRestart = null, Action onContinue = null, bool quitRestart = true)
        {
            // CreateForMatch receives quitRestart between the score card and the translations.
            var model = MatchResultsVM.CreateForMatch(player1, player2, scoreCard, quitRestart, translations.MatchResults);
            // Same presenter wiring as the game version, with the "Match Results" literal in place
            // of "Game Results".
            var presenter = new MatchResultsPresenter(onContinue, onQuit, onRestart, "Match Results");

            return new MatchResultsView(this, model, presenter, translations.MatchResults);
        }

        /// <summary>
        /// layer is optional; the skin id is wrapped in a BatSkinVM before being passed on.
        /// </summary>
        public IPointOfSaleSuccessDialog CreateSkinPointOfSaleSuccessDialog(float zOrder, int batIndex, ushort skinId, string playerName, Layer layer = null)
        {
            // The arguments are reordered for the dialog: player name and translations come before
            // the skin view model and layer.
            return new SkinPointOfSaleSuccessDialog(zOrder, batIndex, playerName, translations.BatSkinSelector, new BatSkinVM(skinId), layer);
        }

        /// <summary>
        /// A factory method to construct the <see cref="SlowDownView" /> screen
        /// for the player to review stats on the effects of the Slow Down power up.
        /// </summary>
        public ISlowDown CreateSlowDown(IPlayer player, IPlayerCard playerCard, CareerLevel targetLevel, Action onClosed)
        {
            // The presenter holds only the close callback.
            var presenter = new SlowDownPresenter(onClosed);
            // The model is built from the player and the target level.
            var model = new SlowDownVM(player, targetLevel, translations.SlowDown);
            // The player card goes to the view, between the model and the presenter.
            return new SlowDownView(model, playerCard, presenter, translations.SlowDown);
        }

        /// <summary>
        /// The consent presenter is given the advert service; the revoke one below is not.
        /// </summary>
        public ILegalDialog CreateTargetedAdsConsent(Action onClosed)
        {
            // The advert service is looked up through SL on each call.
            var presenter = new TargetedAdsConsentPresenter(SL.Get<IAdvertService>(), onClosed);
            // Both targeted ads screens use the same translation section.
            return new TargetedAdsConsentView(presenter, translations.TargetedAds);
        }

        /// <summary>
        /// The callback takes a bool, which the presenter supplies when the dialog closes.
        /// </summary>
        public ILegalDialog CreateTargetedAdsRevoke(Action<bool> onClosed)
        {
            // The presenter holds only the callback; no service is passed.
            return new TargetedAdsRevokeView(new TargetedAdsRevokePresenter(onClosed), translations.TargetedAds);
        }

        /// <summary>
        /// A factory method to construct the <see cref="TrophiesWonView"/> screen
        /// for the player to review trophies won during the match.
        /// </summary>
        public ITrophiesWon CreateTrophiesWon(int[] trophyIds, Action onClosed)
        {
            // The trophy ids go into the model along with the trophies translations.
            var model = new TrophiesWonViewModel(trophyIds, translations.TrophiesWon);
            // The presenter gets the game service from SL and the close callback.
            var presenter = new TrophiesWonPresenter(SL.Get<IGameService>(), onClosed);

            // The view receives the trophies-won icon service from SL in addition to presenter and
            // model.
            return new TrophiesWonView(presenter, model, SL.Get<IGameServicesTrophiesWonIcon>(), translations.TrophiesWon);
        }

        /// <summary>
        /// The player card goes to the view; the player only to the model.
        /// </summary>
        public IUnlockNewPlayerCard CreateUnlockNewPlayerCard(IPlayer player, IPlayerCard playerCard, Action onContinue)
        {
            // The presenter holds only onContinue.
            var presenter = new UnlockNewPlayerCardPresenter(onContinue);
            var model = new UnlockNewPlayerCardVM(player);
            return new UnlockNewPlayerCardView(playerCard, model, presenter, translations.UnlockNewPlayerCard);
        }

        /// <summary>
        /// The presenter gets the back button, the event model and the reputation controller; the
        /// view gets none of them directly.
        /// </summary>
        public IEventDetails CreateEventDetails(Action returnToParent, IBackButton backButton, EventModel model, ReputationController reputationController)
        {
            // The presenter is given the event details translations as well as the view below.
            var presenter = new EventDetailsPresenter(returnToParent, backButton, model, reputationController, translations.EventDetails);
            // The view reads presenter.CurrentVM right after the presenter is constructed, so it
            // gets whatever model the presenter holds at that moment.
            return new EventDetailsView(presenter, presenter.CurrentVM, translations.EventDetails);
        }

        /// <summary>
        /// friends and worldPlayers are lists passed through unchanged to the model.
        /// </summary>
        public IArcadeEventDetails CreateArcadeEventDetails(IArcadePlayerScore player, IList<IArcadePlayerScore> friends, IList<IArcadePlayerScore> worldPlayers, int eventIndex, Action onContinue)
        {
            // The title is looked up from the event-name translations by eventIndex before the
            // model is built.
            var model = new ArcadeEventDetailsVM(player, friends, worldPlayers, eventIndex, translations.EventName.GetTitle(eventIndex));
            // This view has no presenter: onContinue goes straight to it, with the common
            // translations.
            return new ArcadeEventDetailsView(model, onContinue, translations.Common);
        }

        /// <summary>
        /// Same inputs as the newer event details screen minus the reputation controller.
        /// </summary>
        public IArcadeEventDetails CreateOldArcadeEventDetails(Action returnToParent, IBackButton backButton, EventModel model)
        {
            // The presenter gets the event details translations.
            var presenter = new OldArcadeEventDetailsPresenter(returnToParent, backButton, model, translations.EventDetails);
            // The view gets the arcade event details section, a different one from its presenter.
            return new OldArcadeEventDetailsView(presenter, presenter.CurrentVM, translations.ArcadeEventDetails);
        }

        /// <summary>
        /// The parameter named eventIndex is a CareerEventConfig, which is passed to
        /// HowToPlayVM.Create as is.
        /// </summary>
        public IHowToPlay CreateHowToPlay(CareerEventConfig eventIndex, Action onContinue)
        {
            // The model is built from two translation sections: how-to-play and event names.
            var model = HowToPlayVM.Create(eventIndex, translations.HowToPlay, translations.EventName);
            // onContinue goes directly to the view; there is no presenter here.
            return new HowToPlayView(model, onContinue, translations.HowToPlay);
        }

        /// <summary>
        /// The z values default to 0 for the background and 1 for the foreground, so the foreground
        /// is drawn above by default.
        /// </summary>
        public INoMoreAdsView CreateNoMoreAdsView(IOverlay parent, int backgroundZ = 0, int foregroundZ = 1)
        {
            // The presenter takes no arguments; the parent overlay and both z values go to the
            // view.
            return new NoMoreAdsView(new NoMoreAdsPresenter(), parent, backgroundZ, foregroundZ);
        }

        /// <summary>
        /// Takes the boost meter controller, which is forwarded to the view.
        /// </summary>
        public IBoostExplanationView CreateBoostExplanationView(BoostMeterController boostMeterController, Action onClose)
        {
            // The close callback goes to the view, not to the presenter, which takes no arguments.
            return new BoostExplanationView(new BoostExplanationPresenter(), onClose, boostMeterController);
        }

        #region inner classes

        /// <summary>
        /// Base for multiplayer screens; every view it returns is owned by the caller, who must
        /// dispose it.
        /// </summary>
        protected class MultiplayerScreenFactory : IMultiplayerScreenFactory
        {
            /// <summary>
            /// Protected so subclasses can build their own screens from the same multiplayer
            /// translations.
            /// </summary>
            protected readonly IMultiplayerTranslations translations;
            /// <summary>
            /// Kept apart from the multiplayer translations because only the versus configuration
            /// screens use it.
            /// </summary>
            protected readonly IArenaTranslations arenaTranslations;

            /// <summary>
            /// Both sections are stored as given; nothing is validated.
            /// </summary>
            public MultiplayerScreenFactory(IMultiplayerTranslations translations, IArenaTranslations arenaTranslations)
            {
                this.translations = translations;
                this.arenaTranslations = arenaTranslations;
            }

            /// <summary>
            /// The presenter holds both callbacks: one to disconnect, one to cancel.
            /// </summary>
            public IDisconnectConfirm CreateDisconnectConfirm(Action onDisconnect, Action onCancel)
            {
                var presenter = new DisconnectConfirmPresenter(onDisconnect, onCancel);
                // The view gets the presenter and the disconnect-confirm translations.
                return new DisconnectConfirmView(presenter, translations.DisconnectConfirm);
            }

            /// <summary>
            /// The guest screen needs only the session.
            /// </summary>
            public IEventSelectGuest CreateEventSelectGuest(IGuestSession session)
            {
                // The view receives this factory but no translation section.
                return new EventSelectGuestView(new EventSelectGuestPresenter(session), this);
            }

            /// <summary>
            /// isRematch goes only to the presenter.
            /// </summary>
            public IEventSelectHost CreateEventSelectHost(IHostSession session, bool isRematch)
            {
                var presenter = new EventSelectHostPresenter(session, isRematch);
                // The session is given both to the presenter and to the view, and the factory
                // passes itself so the host can open follow-up screens.
                return new EventSelectHostView(session, presenter, this);
            }

            /// <summary>
            /// Only the opponent's name and translations are needed; the guest screen has no
            /// presenter.
            /// </summary>
            public IEventTypeGuest CreateEventTypeSelectGuest(string opponentName)
            {
                // Built with the opponent name and the event-type-select translations.
                return new EventTypeSelectGuestView(opponentName, translations.EventTypeSelect);
            }

            /// <summary>
            /// The host picks the event type; the two callbacks report which of the two was chosen.
            /// </summary>
            public IEventTypeSelectHost CreateEventTypeSelectHost(ISession session, Action onMiniGame, Action onVersus)
            {
                // The presenter holds the mini-game and versus callbacks.
                var presenter = new EventTypeSelectHostPresenter(onMiniGame, onVersus);
                // Only session.Player1 reaches the view, not the whole session.
                return new EventTypeSelectHostView(session.Player1, presenter, translations.EventTypeSelect);
            }

            /// <summary>
            /// onContinue and onClose are both handed to the presenter.
            /// </summary>
            public IForfeitConfirm CreateForfeitConfirm(Action onContinue, Action onClose, bool autoDispose = false)
            {
                // autoDispose defaults to false, so by default the presenter leaves disposal of the
                // confirm screen to the caller.
                var presenter = new ForfeitConfirmPresenter(onContinue, onClose, autoDispose);
                // The view gets the presenter and the forfeit-confirm translations.
                return new ForfeitConfirmView(presenter, translations.ForfeitConfirm);
            }

            /// <summary>
            /// Returned as a match-results splash, the same interface the disqualification splashes
            /// use.
            /// </summary>
            public IMatchResultsSplash CreateForfeitSplash(string playerName)
            {
                // The player name is shown with the forfeit splash translations.
                return new ForfeitSplashView(playerName, translations.ForfeitSplash);
            }

            /// <summary>
            /// Game counts for both players and bestOf are passed through unchanged.
            /// </summary>
            public IGameResults CreateGameResults(string winnerName, int p1Games, int p2Games, int bestOf)
            {
                // No presenter; the view is built straight from the values.
                return new GameResultsView(winnerName, p1Games, p2Games, bestOf, translations.GameResults);
            }

            /// <summary>
            /// The glass table receives the whole translation set rather than one section, because
            /// it builds several child screens through this factory.
            /// </summary>
            public IGlassTableView CreateGlassTable(IGlassTablePresenter presenter)
            {
                // The view gets the caller's presenter, this factory and the full multiplayer
                // translations.
                return new GlassTableView(presenter, this, translations);
            }

            /// <summary>
            /// Pairing ends in one of the two callbacks depending on the role, host or guest, or in
            /// onDiscoveryAborted.
            /// </summary>
            public ILocalLobbyScreen CreateLocalLobby(
                IPlayer player1,
                IPlayerCard playerCard,
                IBackButton backButton,
                Action onDiscoveryAborted,
                Action<IHostSession> onPairedAsHost,
                Action<IGuestSession> onPairedAsGuest)
            {
                // The model is shared by the presenter and the view, so both act on the same
                // match-making card state.
                var model = new LocalLobbyVM(player1, translations.MatchMakingCard);
                // The presenter also receives the market adapter from SL, along with the three
                // outcome callbacks.
                var presenter = new LocalLobbyPresenter(model, player1, onDiscoveryAborted, onPairedAsHost, onPairedAsGuest,
                    SL.Get<IMarketAdapter>());

                // The view gets the shared model, the presenter, the player card and back button,
                // and the lobby translations.
                return new LocalLobbyView(model, presenter, playerCard, backButton, translations.Lobby);
            }

            /// <summary>
            /// closeOnContinue goes to the presenter; the connection type goes to whichever view is
            /// chosen.
            /// </summary>
            public ILostConnection CreateLostConnection(bool closeOnContinue, ConnectionTypes connectionType, Action onContinue)
            {
                // Built before the platform check so the same presenter serves either view.
                var presenter = new LostConnectionPresenter(closeOnContinue, onContinue);

                // iPhone gets the Game Center wording; every other platform gets the generic one.
                // Both views choose their text by connection type.
                if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
                {
                    // Uses the Game Center translation section.
                    return new LostConnectionGameCenterView(presenter, connectionType, translations.LostConnectionGameCenter);
                }

                // Uses the generic lost-connection translation section.
                return new LostConnectionView(presenter, connectionType, translations.LostConnection);
            }

            /// <summary>
            /// The view receives this factory and the full multiplayer translations.
            /// </summary>
            public IMatchView CreateMatchGuest(IGuestSession session, MatchModel match)
            {
                // One view model is shared by the presenter and the view, so both read the same
                // match state.
                var model = new MatchViewModel(match);
                // The guest presenter holds the session, the match and the shared view model.
                var presenter = new MatchGuestPresenter(session, match, model);

                // The view gets the presenter and model by reference to the same objects the
                // presenter holds.
                return new MatchView(this, translations, presenter, model);
            }

            /// <summary>
            /// Here the match parameter is named model and the view model viewModel, the reverse of
            /// the guest method's naming.
            /// </summary>
            public IMatchView CreateMatchHost(IHostSession session, MatchModel model)
            {
                // Same wiring as the guest match, but with the host presenter; both sides use the
                // same view.
                var viewModel = new MatchViewModel(model);
                // The host presenter holds the host session, the match and the shared view model.
                var presenter = new MatchHostPresenter(session, model, viewModel);

                // Same view arguments as the guest match; only the presenter type differs.
                return new MatchView(this, translations, presenter, viewModel);
            }

            /// <summary>
            /// The three callbacks cover continuing to the next match, quitting, and returning to
            /// the main menu.
            /// </summary>
            public IMultiplayerMatchResults CreateMatchResults(
                ISession session,
                IMultiPlayer player1,
                IMultiPlayer player2,
                IEventSpecificResult eventSpecificResult,
                Action onContinueToNextMatch,
                Action onQuit,
                Action onContinueToMainMenu)
            {
                // The presenter gets the session and all three callbacks.
                var presenter = new MultiplayerMatchResultsPresenter(session, onContinueToNextMatch, onQuit, onContinueToMainMenu);
                // The model gets both players and the bat skin repository from SL.
                var model = new MultiplayerMatchResultsVM(player1, player2, SL.Get<IBatSkinRepo>());
                // The view receives this factory and the event-specific result, which are not
                // given to the presenter.
                return new MultiplayerMatchResultsView(model, presenter, translations.MatchResults, this, eventSpecificResult);
            }

            /// <summary>
            /// Both players are turned into card data with the same helper.
            /// </summary>
            public IMatchup CreateMatchup(IMultiPlayer player1, IMultiPlayer player2)
            {
                // Built only from the two cards' data; no translations are passed.
                return new MatchupView(PlayerCardData.From(player1), PlayerCardData.From(player2));
            }

            /// <summary>
            /// The presenter holds only the back callback; the player and card go to the view.
            /// </summary>
            public IMenu CreateMenu(IPlayer player1, IPlayerCard playerCard, IBackButton backButton, Action onBackRequested)
            {
                var presenter = new LocalOnlyMenuPresenter(onBackRequested);
                // The view gets this factory so it can open the multiplayer screens defined here.
                return new LocalOnlyMenuView(this, presenter, player1, playerCard, backButton);
            }

            /// <summary>
            /// The guest only sees who is challenging; it has no presenter.
            /// </summary>
            public IMiniGameSelectGuest CreateMiniGameSelectGuest(string challenger)
            {
                // Two translation sections are passed: event details and mini-game select.
                return new MiniGameSelectGuestView(challenger, translations.EventDetails, translations.MiniGameSelect);
            }

            /// <summary>
            /// The host screen's presenter holds the versus and play callbacks.
            /// </summary>
            public IMiniGameSelectHost CreateMiniGameSelectHost(string opponentName, Action onVersus, Action onPlay)
            {
                var presenter = new MiniGameSelectHostPresenter(onVersus, onPlay);
                // Same two translation sections as the guest screen.
                return new MiniGameSelectHostView(presenter, opponentName, translations.EventDetails, translations.MiniGameSelect);
            }

            /// <summary>
            /// No presenter: the back button and all three callbacks go straight to the view.
            /// </summary>
            public IModeSelect CreateModeSelect(IBackButton backButton, Action onLocalRequested, Action onOnlineRequested, Action onBackRequested)
            {
                // The mode-select translations are passed last.
                return new ModeSelectView(backButton, onLocalRequested, onOnlineRequested, onBackRequested,
                    translations.ModeSelect);
            }

            /// <summary>
            /// closeOnContinue and onContinue go to the presenter; the opponent name goes to the
            /// view.
            /// </summary>
            public IOpponentQuit CreateOpponentQuit(string opponentName, bool closeOnContinue, Action onContinue)
            {
                var presenter = new OpponentQuitPresenter(closeOnContinue, onContinue);
                // The view gets the presenter, the name and the opponent-quit translations.
                return new OpponentQuitView(presenter, opponentName, translations.OpponentQuit);
            }

            /// <summary>
            /// Player 1's splash takes no name, only translations.
            /// </summary>
            public IMatchResultsSplash CreateP1DisqualificationSplash()
            {
                return new P1DisqualificationSplashView(translations.DisqualificationSplash);
            }

            /// <summary>
            /// Player 2's splash takes the player name and shares the same translation section.
            /// </summary>
            public IMatchResultsSplash CreateP2DisqualificationSplash(string playerName)
            {
                return new P2DisqualificationSplashView(playerName, translations.DisqualificationSplash);
            }

            /// <summary>
            /// The presenter holds the network and the ready and timeout callbacks; the players
            /// feed only the model.
            /// </summary>
            public ITimeOut CreateTimeOut(INetwork network, IMatchPlayer1 player1, IMatchPlayer2 player2, Action onReady, Action onTimeOut)
            {
                var presenter = new TimeOutPresenter(network, onReady, onTimeOut);

                // The skin tab takes the skin saved in the profile settings together with player
                // 1's name and bat id.
                var skin = new SkinTabViewModel(
                    SL.Get<IBatSkinRepo>(),
                    Settings.Profile.Skin,
                    player1.Name,
                    player1.BatId,
                    translations.BatSkinSelector);
                // The model combines a tab model for both players, a new default controls model
                // and the skin tab.
                var model = new TimeOutVM(new TimeOutTabViewModel(player1, player2), new PauseViewModel.ControlsType(), skin);

                // The controls text comes from the widget group nested in the multiplayer
                // translations.
                return new TimeOutView(presenter, model, translations.TimeOut, translations.Widget.ControlsSheet);
            }

            /// <summary>
            /// connectionType goes into the model; there is no presenter for the guest.
            /// </summary>
            public IVersusConfigGuest CreateVersusConfigGuest(IPlayer p1Player, IPlayer p2Player, ConnectionTypes connectionType)
            {
                // Guest and host versus configuration both read the arena limit of the current
                // capabilities.
                var model = new VersusConfigGuestVM(p1Player, p2Player, connectionType, Capabilities.Instance.MaxArenaId);
                // The arena translations kept by this factory go only to the versus config views.
                return new VersusConfigGuestView(model, translations.VersusConfig, arenaTranslations);
            }

            /// <summary>
            /// onPlay receives the configuration the host chose.
            /// </summary>
            public IVersusConfigHost CreateVersusConfigHost(IMultiplayerHost p1Player, IPlayer p2Player, ConnectionTypes connectionType, Action onMinis, Action<VsConfigData> onPlay)
            {
                // The presenter gets both players and the two callbacks.
                var presenter = new VersusConfigHostPresenter(p1Player, p2Player, onMinis, onPlay);
                // The model reads the arena limit from the current capabilities, like the guest
                // model.
                var model = new VersusConfigHostVM(p1Player, p2Player, connectionType, Capabilities.Instance.MaxArenaId);

                // The view gets model, presenter, versus config translations and the arena
                // translations.
                return new VersusConfigHostView(model, presenter, translations.VersusConfig, arenaTranslations);
            }

            /// <summary>
            /// Like the glass table, the view is given the caller's presenter.
            /// </summary>
            public IZoneFightView CreateZoneFight(IZoneFightPresenter presenter)
            {
                // The view gets this factory and the full multiplayer translations.
                return new ZoneFightView(presenter, this, translations);
            }
        }

        /// <summary>
        /// Builds smaller widgets, dialogs and sheets; most take the widget translations, and the
        /// back button takes the common ones.
        /// </summary>
        protected class TempWidgetFactory : ITempWidgetFactory
        {
            /// <summary>
            /// The widget translation group; each method passes one section of it.
            /// </summary>
            private readonly IWidgetTranslations translations;
            /// <summary>
            /// Used only by the back button.
            /// </summary>
            private readonly ICommonTranslations commonTranslations;

            /// <summary>
            /// Both sections are stored as given.
            /// </summary>
            public TempWidgetFactory(IWidgetTranslations translations, ICommonTranslations commonTranslations)
            {
                this.translations = translations;
                this.commonTranslations = commonTranslations;
            }

            /// <summary>
            /// Each quit or restart dialog here is a YesNoLegacyDialog that differs only in its
            /// translation text.
            /// </summary>
            public ILegacyDialog CreateArcadeQuitLegacyDialog(Action onYes)
            {
                // onYes is the only callback; no closeOnYes is passed.
                return new YesNoLegacyDialog(translations.ArcadeQuitLegacyDialog, onYes);
            }

            /// <summary>
            /// The parent, materialis and position are forwarded; the model is the audio part of
            /// the pause view model.
            /// </summary>
            public ISheet CreateAudioSheet(IInstance parent, IMaterialis materialis, Point position, PauseViewModel.AudioType model)
            {
                return new AudioSheetView(parent, materialis, position, model, translations.AudioSheet);
            }

            /// <summary>
            /// parent defaults to null and is forwarded to the button.
            /// </summary>
            public IBackButton CreateBackButton(IInstance parent = null)
            {
                // The common translations are passed before the parent.
                return new BackButton(commonTranslations, parent);
            }

            /// <summary>
            /// The only yes/no dialog here that passes closeOnYes, using a named argument.
            /// </summary>
            public ILegacyDialog CreateCareerEventRestartLegacyDialog(bool closeOnYes, Action onYes)
            {
                return new YesNoLegacyDialog(translations.CareerEventRestartLegacyDialog, onYes, closeOnYes: closeOnYes);
            }

            public ILegacyDialog CreateCareerQuitLegacyDialog(Action onYes)
            {
                return new YesNoLegacyDialog(translations.CareerQuitLegacyDialog, onYes);
            }

            public ILegacyDialog CreateCareerThrowDownRestartLegacyDialog(Action onYes)
            {
                return new YesNoLegacyDialog(translations.CareerThrowDownRestartLegacyDialog, onYes);
            }

            public ILegacyDialog CreateCareerTournamentRestartLegacyDialog(Action onYes)
            {
                return new YesNoLegacyDialog(translations.CareerTournamentRestartLegacyDialog, onYes);
            }

            public ISheet CreateControlsSheet(IInstance parent, IMaterialis materialis, Point position, PauseViewModel.ControlsType model, bool showInfo)
            {
                // showInfo is passed between the model and the translations.
                return new ControlsSheetView(parent, materialis, position, model, showInfo, translations.ControlsSheet);
            }

            /// <summary>
            /// The sheet describes the match against player 2; a bat chosen on it becomes the
            /// human's bat for the match.
            /// </summary>
            public ISheet CreateEventSheet(IInstance parent, Point position, MatchDetails matchDetails, Action<Action> requestClearScreen, Action<Action> requestRestoreScreen)
            {
                // The model copies these values out of matchDetails when the sheet is created.
                var model = new MatchEventDescriptionViewModel(
                    matchDetails.FirstTo,
                    matchDetails.BestOf,
                    matchDetails.Player2.Index,
                    matchDetails.Player1.FullName,
                    matchDetails.HumanBatIndex,
                    matchDetails.HumanSkinId,
                    matchDetails.MaxBatId,
                    translations.EventSheet);
                // The bat callback writes into matchDetails.HumanBatIndex, so the caller's match
                // details object is changed in place when a bat is chosen.
                var controller = new MatchEventDescriptionController(
                    model,
                    i => matchDetails.HumanBatIndex = i,
                    matchDetails.QuickTipProvider,
                    translations.EventSheet,
                    requestClearScreen,
                    requestRestoreScreen);

                // The view gets only the controller, which holds the model.
                return new EventSheetView(parent, position, controller);
            }

            /// <summary>
            /// autoDispose defaults to true here, while the forfeit confirm in the multiplayer
            /// factory defaults to false.
            /// </summary>
            public ILegacyDialog CreateLittleHouseLegacyDialog(Action onContinue, bool autoDispose = true)
            {
                // The arguments are reordered: the translations come between onContinue and
                // autoDispose.
                return new LittleHouseLegacyDialog(onContinue, translations.LittleHouseLegacyDialog, autoDispose);
            }

            /// <summary>
            /// Every parameter after data is optional; the name defaults to "PlayerCard" and the
            /// side to None.
            /// </summary>
            public IPlayerCard CreatePlayerCard(
                PlayerCardData data,
                string name = "PlayerCard",
                Point? position = null,
                IInstance parent = null,
                float zOrder = 0f,
                CardSide side = CardSide.None)
            {
                // Uses the static PlayerCard.Create helper, and no translations are involved.
                return PlayerCard.Create(data, name, position, parent, zOrder, side);
            }

            public ILegacyDialog CreateQuickGameQuitLegacyDialog(Action onYes)
            {
                // Quick game quit dialog; same shape as the career quit dialogs.
                return new YesNoLegacyDialog(translations.QuickGameQuitLegacyDialog, onYes);
            }

            public ILegacyDialog CreateQuickGameRestartLegacyDialog(Action onYes)
            {
                // Quick game restart dialog; closeOnYes is not passed.
                return new YesNoLegacyDialog(translations.QuickGameRestartLegacyDialog, onYes);
            }

            /// <summary>
            /// showSubtitle defaults to true and goes into the view model with the match status
            /// translations.
            /// </summary>
            public IMatchStatus CreateMatchStatus(MatchStatusType type, bool showSubtitle = true)
            {
                return new MatchStatusView(new MatchStatusVM(type, translations.MatchStatus, showSubtitle));
            }

            /// <summary>
            /// Returns a repository object behind the IQuickTips interface.
            /// </summary>
            public IQuickTips CreateQuickTips()
            {
                // The repository is built from the quick tips translations only.
                return new QuickTipsRepo(translations.QuickTips);
            }

            /// <summary>
            /// The base factory returns placeholder objects and ignores every argument; subclasses
            /// override these to provide real widgets.
            /// </summary>
            public virtual IRecordButton CreateRecordButton(IInstance parent, float xFromEdge, float y, IDisposer disposer)
            {
                return new NullRecordButton();
            }

            /// <summary>
            /// Virtual like CreateRecordButton; the disposer argument is ignored here.
            /// </summary>
            public virtual IReplayListener CreateReplayListener(IDisposer disposer)
            {
                return new NullReplayListener();
            }

            /// <summary>
            /// Virtual; the parent and voice chat service are ignored in this base version.
            /// </summary>
            public virtual IVoiceChat CreateVoiceChat(IInstance parent, IVoiceChatService service)
            {
                return new NullVoiceChat();
            }
        }

        /// <summary>
        /// Builds the tournament screens; each league table method picks a view model helper and
        /// hands the matching callbacks to a shared private method.
        /// </summary>
        protected class TournamentFactory : ITournamentFactory
        {
            /// <summary>
            /// The tournament translation group, read section by section.
            /// </summary>
            private readonly ITournamentTranslations translations;
            /// <summary>
            /// Passed only to the summary league tables.
            /// </summary>
            private readonly ICommonTranslations commonTranslations;

            /// <summary>
            /// Both sections are stored as given.
            /// </summary>
            public TournamentFactory(ITournamentTranslations translations, ICommonTranslations commonTranslations)
            {
                this.translations = translations;
                this.commonTranslations = commonTranslations;
            }

            /// <summary>
            /// Play screens pass the play callback and null for continue.
            /// </summary>
            public ILeagueTable CreateLeagueTableForGroupStage(Action requestQuit, Action<IRestartMatches> requestPlay, Group group, string name, int matchNumber)
            {
                // The table type is passed explicitly and matches this method's kind of table.
                var model = LeagueTableVM.CreateForGroupStage(group, name, matchNumber, LeagueTableType.GroupStage, translations.LeagueTable);
                // null fills the continue slot, since this table only offers quit or play.
                return CreateLeagueTable(model, requestQuit, requestPlay, null);
            }

            /// <summary>
            /// Summary screens pass the continue callback and null for play.
            /// </summary>
            public ILeagueTable CreateLeagueTableForGroupStageSummary(Action requestQuit, Action requestContinue, Group group)
            {
                // Summaries also get the common translations, which the play screens do not.
                var model = LeagueTableVM.CreateForGroupStageSummary(group, LeagueTableType.GroupStageSummary, translations.LeagueTable, commonTranslations);
                // null fills the play slot, since a summary only offers quit or continue.
                return CreateLeagueTable(model, requestQuit, null, requestContinue);
            }

            /// <summary>
            /// League standings during play: same wiring as the group stage table with a different
            /// type.
            /// </summary>
            public ILeagueTable CreateLeagueTableForStandings(Action requestQuit, Action<IRestartMatches> requestPlay, Group group, string name, int matchNumber)
            {
                var model = LeagueTableVM.CreateForLeagueStandings(group, name, matchNumber, LeagueTableType.LeagueStandings, translations.LeagueTable);
                return CreateLeagueTable(model, requestQuit, requestPlay, null);
            }

            /// <summary>
            /// Summary of the standings; also takes the common translations.
            /// </summary>
            public ILeagueTable CreateLeagueTableForStandingsSummary(Action requestQuit, Action requestContinue, Group group, string name)
            {
                var model = LeagueTableVM.CreateForLeagueStandingsSummary(group, name, LeagueTableType.LeagueStandingsSummary, translations.LeagueTable, commonTranslations);
                return CreateLeagueTable(model, requestQuit, null, requestContinue);
            }

            /// <summary>
            /// Shared by the four league table methods; one of requestPlay and requestContinue is
            /// null on each call.
            /// </summary>
            private ILeagueTable CreateLeagueTable(LeagueTableVM model, Action requestQuit, Action<IRestartMatches> requestPlay, Action requestContinue)
            {
                // The presenter takes quit, play and continue in that order, null ones included.
                var presenter = new LeagueTablePresenter(requestQuit, requestPlay, requestContinue);
                return new LeagueTableView(model, presenter, translations.LeagueTable);
            }

            /// <summary>
            /// Each vertical knockout stage receives the lists of all earlier stages plus the index
            /// into the previous one.
            /// </summary>
            public IVerticalKnockout CreateKnockoutVerticalForGroupStage(CareerEventDetails details, int groupIndex, IList<Group> groups, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay)
            {
                // The group stage needs only the groups and the group index.
                var model = KnockoutVerticalViewModel.CreateForGroupStage(details, groupIndex, groups, translations.KnockoutVertical);
                return new KnockoutVerticalVisualisation(model, requestQuit, requestContinue, requestPlay, translations.KnockoutVertical);
            }

            public IVerticalKnockout CreateKnockoutVerticalForQuarters(CareerEventDetails details, int groupIndex, int quarterIndex, IList<Group> groups, IList<Pair> quarters, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay)
            {
                // Quarters also need the groups, since the earlier stage is still drawn.
                var model = KnockoutVerticalViewModel.CreateForQuarters(details, groupIndex, quarterIndex, groups, quarters, translations.KnockoutVertical);
                return new KnockoutVerticalVisualisation(model, requestQuit, requestContinue, requestPlay, translations.KnockoutVertical);
            }

            public IVerticalKnockout CreateKnockoutVerticalForSemis(CareerEventDetails details, int quarterIndex, int semiIndex, IList<Group> groups, IList<Pair> quarters, IList<Pair> semis, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay)
            {
                // Semis receive groups and quarters as well as the semis.
                var model = KnockoutVerticalViewModel.CreateForSemis(details, quarterIndex, semiIndex, groups, quarters, semis, translations.KnockoutVertical);
                return new KnockoutVerticalVisualisation(model, requestQuit, requestContinue, requestPlay, translations.KnockoutVertical);
            }

            public IVerticalKnockout CreateKnockoutVerticalForFinal(CareerEventDetails details, int semiIndex, IList<Group> groups, IList<Pair> quarters, IList<Pair> semis, Pair final, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay)
            {
                // The final receives every earlier stage plus the single final pair.
                var model = KnockoutVerticalViewModel.CreateForFinal(details, semiIndex, groups, quarters, semis, final, translations.KnockoutVertical);
                return new KnockoutVerticalVisualisation(model, requestQuit, requestContinue, requestPlay, translations.KnockoutVertical);
            }

            /// <summary>
            /// Builds the vertical group-stage model first, then wraps it with the current match,
            /// group and name.
            /// </summary>
            public ICareerEventIntro CreateGroupBasedKnockoutIntroVisualisation(CareerEventDetails details, int groupIndex, IList<Group> groups, string name, LeagueMatch match, Group group, Action onQuit, Action<IRestartMatches> onPlay)
            {
                // Same helper and arguments as CreateKnockoutVerticalForGroupStage.
                var knockout = KnockoutVerticalViewModel.CreateForGroupStage(details, groupIndex, groups, translations.KnockoutVertical);
                var model = new GroupBasedKnockoutIntroVisualisationModel(knockout, match, group, name);

                // The intro takes only quit and play callbacks.
                return new GroupBasedKnockoutIntroVisualisation(model, onQuit, onPlay, translations.KnockoutVertical);
            }

            /// <summary>
            /// The intro only plays or quits, so it is given no continue action.
            /// </summary>
            public ICareerEventIntro CreateKnockoutHorizontalForRound(CareerEventDetails details, int index, IList<Pair> round1, Action onQuit, Action<IRestartMatches> onPlay)
            {
                // Reuses the round-one model helper used by CreateKnockoutHorizontalForRound1.
                var model = KnockoutHorizontalViewModel.CreateForRound1(details, index, round1, translations.KnockoutHorizontal);
                return new KnockoutIntroVisualisation(model, onQuit, onPlay, null, translations.KnockoutHorizontal);
            }

            /// <summary>
            /// Two overloads: this one rebuilds the event from a saved state.
            /// </summary>
            public IKnockoutEvent CreateKnockoutEvent(KnockoutEventGameState state)
            {
                return new KnockoutEvent(state, translations.KnockoutHorizontal);
            }

            /// <summary>
            /// This overload starts an event from details, match details and opponent ids.
            /// </summary>
            public IKnockoutEvent CreateKnockoutEvent(CareerEventDetails eventDetails, MatchDetails matchDetails, int[] opponentIds)
            {
                return new KnockoutEvent(eventDetails, matchDetails, opponentIds, translations.KnockoutHorizontal);
            }

            public IHorizontalKnockout CreateKnockoutHorizontalForFinal(CareerEventDetails details, int semiIndex, IList<Pair> round1, IList<Pair> round2, IList<Pair> quarters, IList<Pair> semis, Pair final, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay)
            {
                // The horizontal final receives every round: round one, round two, quarters, semis
                // and the final pair.
                var model = KnockoutHorizontalViewModel.CreateForFinal(details, semiIndex, round1, round2, quarters, semis, final, translations.KnockoutHorizontal);
                return new KnockoutHorizontalVisualisation(model, requestQuit, requestContinue, requestPlay, translations.KnockoutHorizontal);
            }

            public IHorizontalKnockout CreateKnockoutHorizontalForQuarters(CareerEventDetails details, int round2Index, int quarterIndex, IList<Pair> round1, IList<Pair> round2, IList<Pair> quarters, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay)
            {
                // Quarters receive rounds one and two as well as the quarters.
                var model = KnockoutHorizontalViewModel.CreateForQuarters(details, round2Index, quarterIndex, round1, round2, quarters, translations.KnockoutHorizontal);
                return new KnockoutHorizontalVisualisation(model, requestQuit, requestContinue, requestPlay, translations.KnockoutHorizontal);
            }

            public IHorizontalKnockout CreateKnockoutHorizontalForRound1(CareerEventDetails details, int index, IList<Pair> round1, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay)
            {
                // The first round needs only its own pairs and the index.
                var model = KnockoutHorizontalViewModel.CreateForRound1(details, index, round1, translations.KnockoutHorizontal);
                return new KnockoutHorizontalVisualisation(model, requestQuit, requestContinue, requestPlay, translations.KnockoutHorizontal);
            }

            public IHorizontalKnockout CreateKnockoutHorizontalForRound2(CareerEventDetails details, int round1Index, int round2Index, IList<Pair> round1, IList<Pair> round2, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay)
            {
                // Round two receives round one as well as its own pairs.
                var model = KnockoutHorizontalViewModel.CreateForRound2(details, round1Index, round2Index, round1, round2, translations.KnockoutHorizontal);
                return new KnockoutHorizontalVisualisation(model, requestQuit, requestContinue, requestPlay, translations.KnockoutHorizontal);
            }

            public IHorizontalKnockout CreateKnockoutHorizontalForSemis(CareerEventDetails details, int quarterIndex, int semiIndex, IList<Pair> round1, IList<Pair> round2, IList<Pair> quarters, IList<Pair> semis, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay)
            {
                // Semis receive round one, round two and the quarters too.
                var model = KnockoutHorizontalViewModel.CreateForSemis(details, quarterIndex, semiIndex, round1, round2, quarters, semis, translations.KnockoutHorizontal);
                return new KnockoutHorizontalVisualisation(model, requestQuit, requestContinue, requestPlay, translations.KnockoutHorizontal);
            }
        }

        /// <summary>
        /// Career events always offer the quit button; only the arcade caller chooses.
        /// </summary>
        protected class TimesUpFactory : ITimesUpFactory
        {
            /// <summary>
            /// Used only by the career screens.
            /// </summary>
            private readonly ITimesUpTranslations translations;
            /// <summary>
            /// Used only by the arcade screen to look up the event title.
            /// </summary>
            private readonly IEventNameTranslations eventNameTranslations;

            public TimesUpFactory(ITimesUpTranslations translations, IEventNameTranslations eventNameTranslations)
            {
                this.translations = translations;
                this.eventNameTranslations = eventNameTranslations;
            }

            /// <summary>
            /// displayQuit is the arcade caller's choice and goes into the model.
            /// </summary>
            public ITimesUp TimesUpInArcade(IArcadePlayerScore player, IList<IArcadePlayerScore> friends, IList<IArcadePlayerScore> worldPlayers, bool displayQuit, int eventIndex, Action requestContinue, Action requestRestart, Action requestQuit)
            {
                // The title is looked up from eventIndex before the model is built.
                var model = new TimesUpArcadeVM(player, friends, worldPlayers, displayQuit, eventIndex, eventNameTranslations.GetTitle(eventIndex));
                // The arcade view takes all three callbacks and the full times-up translations.
                return new TimesUpArcadeView(model, requestContinue, requestRestart, requestQuit, translations);
            }

            /// <summary>
            /// The recovery model is rebuilt from the saved state alone.
            /// </summary>
            public ITimesUp TimesUpInCareerForRecovery(TimesUpViewModelGameState state, Action requestContinue, Action requestRestart, Action requestQuit)
            {
                // Like each career method here, it ends in CreateForCareer.
                return CreateForCareer(new TimesUpCareerVM(state), requestContinue, requestRestart, requestQuit);
            }

            public ITimesUp TimesUpInCareerForAccuracyZones(int hits, int? previousHits, int contiguousHits, Medal medal, int[] medalThresholds, int eventIndex, Action requestContinue, Action requestRestart, Action requestQuit)
            {
                // medalThresholds and medal are passed in the reverse of their parameter order,
                // followed by the literal true.
                var model = new AccuracyZonesTimesUpCareerVM(hits, previousHits, contiguousHits, medalThresholds, medal, true, eventIndex, translations);
                return CreateForCareer(model, requestContinue, requestRestart, requestQuit);
            }

            public ITimesUp TimesUpInCareerForMostReturns(int returns, int? previousReturns, int longestRally, Medal medal, int[] medalThresholds, int eventIndex, Action requestContinue, Action requestRestart, Action requestQuit)
            {
                // Same argument layout as accuracy zones, with returns and longest rally.
                var model = new MostReturnsTimesUpCareerChildVM(returns, previousReturns, longestRally, medalThresholds, medal, true, eventIndex, translations);
                return CreateForCareer(model, requestContinue, requestRestart, requestQuit);
            }

            public ITimesUp TimesUpInCareerForHalfTable(int points, int? previousPoints, int contiguousHits, int faults, Medal medal, int[] medalThresholds, int eventIndex, Action requestContinue, Action requestRestart, Action requestQuit)
            {
                // Half table carries one more count, faults, before the thresholds.
                var model = new HalfTableTimesUpCareerVM(points, previousPoints, contiguousHits, faults, medalThresholds, medal, true, eventIndex, translations);
                return CreateForCareer(model, requestContinue, requestRestart, requestQuit);
            }

            public ITimesUp TimesUpInCareerForLittleHouse(int points, int? previousPoints, int contiguousHits, Medal medal, int[] medalThresholds, int eventIndex, Action requestContinue, Action requestRestart, Action requestQuit)
            {
                // Little house uses points and contiguous hits only.
                var model = new LittleHouseTimesUpCareerVM(points, previousPoints, contiguousHits, medalThresholds, medal, true, eventIndex, translations);
                return CreateForCareer(model, requestContinue, requestRestart, requestQuit);
            }

            public ITimesUp TimesUpInCareerForInternationalSquares(int faults, int? previousFaults, int longestRally, int timeSaved, Medal medal, int[] medalThresholds, int eventIndex, Action requestContinue, Action requestRestart, Action requestQuit)
            {
                // The international version passes timeSaved; the national version below uses an
                // overload without it.
                var model = new SquaresTimesUpCareerVM(faults, previousFaults, longestRally, timeSaved, medalThresholds, medal, true, eventIndex, translations);
                return CreateForCareer(model, requestContinue, requestRestart, requestQuit);
            }

            public ITimesUp TimesUpInCareerForNationalSquares(int faults, int? previousFaults, int longestRally, Medal medal, int[] medalThresholds, int eventIndex, Action requestContinue, Action requestRestart, Action requestQuit)
            {
                // Same model type as the international version, minus the time saved.
                var model = new SquaresTimesUpCareerVM(faults, previousFaults, longestRally, medalThresholds, medal, true, eventIndex, translations);
                return CreateForCareer(model, requestContinue, requestRestart, requestQuit);
            }

            /// <summary>
            /// Here requestContinue comes before eventIndex in the parameter list, unlike the other
            /// career methods.
            /// </summary>
            public ITimesUp TimesUpInCareerForSkittles(int skittles, int? previousSkittles, int ballsHit, Medal medal, int[] medalThresholds, Action requestContinue, int eventIndex, Action requestRestart, Action requestQuit)
            {
                var model = new SkittlesTimesUpCareerVM(skittles, previousSkittles, ballsHit, medalThresholds, medal, true, eventIndex, translations);
                return CreateForCareer(model, requestContinue, requestRestart, requestQuit);
            }

            /// <summary>
            /// Takes the base career view model, so each model passed to it must be a
            /// TimesUpCareerVM.
            /// </summary>
            private ITimesUp CreateForCareer(TimesUpCareerVM model, Action requestContinue, Action requestRestart, Action requestQuit)
            {
                // All career times-up screens share this view and the same translations.
                return new TimesUpCareerView(model, requestContinue, requestRestart, requestQuit, translations);
            }
        }

        #endregion
    }
}
