/*
 * Declares the main screen factory: one Create method per screen, each returning that screen's
 * interface and taking Action callbacks for its choices. The Multiplayer, TempWidgets, Tournament
 * and TimesUp properties expose further factories, so callers reach those screens through one
 * IScreenFactory too. The IPlayer alias pins the bare name to the domain player, because the two
 * match results methods need the other, Match.Models player and spell it out in full.
 */
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Scenes.Dev;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.ViewModels;
using Dalvitro.Unity.TTT.UI.Temp;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

using System;
using System.Collections.Generic;

using IPlayer = Dalvitro.Unity.TTT.Models.Domain.IPlayer;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface IScreenFactory
	{
		IMultiplayerScreenFactory Multiplayer { get; }

		ITempWidgetFactory TempWidgets { get; }

		ITournamentFactory Tournament { get; }

		ITimesUpFactory TimesUp { get; }

		/// <summary>
		/// Rebuilds career progress from a saved CareerProgressViewModelGameState, whereas
		/// CreateCareerProgress below builds it from starting details, finish, medal and trophy
		/// ids.
		/// </summary>
		ICareerProgress CreateRecoverCareerProgress(CareerProgressViewModelGameState viewModel, int[] trophyIds, Action onContinue);

		ICareerProgress CreateCareerProgress(StartingDetails startingDetails, string finish, Medal medal, bool requiresFade, int[] trophyIds, bool newLevelUnlocked, string prosOpinion, Action onContinue);

		IArcadeLockedEventDetails CreateArcadeLockedEventDetails(int eventId, IBackButton backButton, Action returnToParent);

		IAwardPlayerCard CreateAwardPlayerCard(IPlayer player, Action onClose);

		/// <summary>
		/// returnToParent receives an int, the same type as selectedIndex, which is an index into
		/// the model array.
		/// </summary>
		IBatSelector CreateBatSelector(Action<int> returnToParent, int selectedIndex, BatSelectorModel[] model);

		IBatSkinSelector CreateBatSkinSelector(IPlayer player, ushort currentPlayerSkinId, Action onClosed);

		IDartsOfFury CreateDartsOfFury(CrossPromoSource source, Action onClosed = null);

		IOptionsLanguage CreateOptionsLanguage(Action prepareToReturnToParentMenu, Action returnToParentMenu);

		/// <summary>
		/// layer defaults to null; the skin success dialog creator further down takes the same
		/// zOrder, batIndex and layer trio.
		/// </summary>
		IPointOfSaleOfferDialog CreatePointOfSaleOfferDialog(float zOrder, int batIndex, BatSkin batSkinVm, Layer layer = null);

		ILessons CreateLessons(Action onClosed, Action<LessonType> onTutorialSelected);

		/// <summary>
		/// The three GetBoost creators share one signature and one return type, and each onClosed
		/// receives a bool.
		/// </summary>
		IGetBoostView CreateGetBoostForMatch(Action<bool> onClosed);

		IGetBoostView CreateGetBoostForMainMenu(Action<bool> onClosed);

		IGetBoostView CreateGetBoostForCareerBinders(Action<bool> onClosed);

		IAdReward CreateReputationAdReward(Action onClosed, int repuationBefore, int reputationAfter, int previousThreshold, int nextThreshold, bool allEventsUnlocked);

		IQuickGame CreateQuickGame(IPlayer player, IBackButton backButton, Action returnToParentMenu, Action onPlayRequested);

		IOptionsCredits CreateOptionsCredits(Action prepareToReturnToParentMenu, Action returnToParentMenu);

		/// <summary>
		/// CreatePauseForMiniGame takes the same arguments except MatchDetails.
		/// </summary>
		IPause CreatePause(MatchDetails matchDetails, bool displayRestart, IPlayer player, Action requestQuit, Action requestRestart, Action requestResume);

		IPause CreatePauseForMiniGame(bool displayRestart, IPlayer player, Action requestQuit, Action requestRestart, Action requestResume);

		IPointOfSaleView CreatePointOfSale();

		IPrestigeExplained CreatePrestigeExplained(uint prestigePoints, Action onClosed);

		ILegalDialog CreatePrivacyPolicy(Action onContinue);

		/// <summary>
		/// playerCard defaults to null and animateInCard to true, so a profile can be created with
		/// or without an existing card.
		/// </summary>
		IProfile CreateProfile(IPlayer player, Action onClose, IPlayerCard playerCard = null, bool animateInCard = true);

		IRandomBoostGiveaway CreateRandomBoostGiveaway(int boostWon, Action onRequestedClose);

		IRateUs CreateRateUs(bool displayNever);

		IReputationExplained CreateReputationExplained(uint reputation, Action onClosed);

		/// <summary>
		/// These two take the Match.Models player rather than the aliased domain IPlayer, and all
		/// their callbacks default to null.
		/// </summary>
		IMatchResults CreateResultsForGame(Dalvitro.Unity.TTT.Scenes.Match.Models.IPlayer player1, Dalvitro.Unity.TTT.Scenes.Match.Models.IPlayer player2, SummaryScoreCard scoreCard, Action onQuit = null, Action onRestart = null, Action onContinue = null);

		/// <summary>
		/// Unlike CreateResultsForGame, this adds quitRestart, which defaults to true.
		/// </summary>
		IMatchResults CreateResultsForMatch(Dalvitro.Unity.TTT.Scenes.Match.Models.IPlayer player1, Dalvitro.Unity.TTT.Scenes.Match.Models.IPlayer player2, SummaryScoreCard scoreCard, Action onQuit = null, Action onRestart = null, Action onContinue = null, bool quitRestart = true);

		IPointOfSaleSuccessDialog CreateSkinPointOfSaleSuccessDialog(float zOrder, int batIndex, ushort skinId, string playerName, Layer layer = null);

		ISlowDown CreateSlowDown(IPlayer player, IPlayerCard playerCard, CareerLevel targetLevel, Action onClosed);

		ILegalDialog CreateTargetedAdsConsent(Action onClosed);

		/// <summary>
		/// Unlike CreateTargetedAdsConsent, its callback receives a bool.
		/// </summary>
		ILegalDialog CreateTargetedAdsRevoke(Action<bool> onClosed);

		ITrophiesWon CreateTrophiesWon(int[] trophyIds, Action onClosed);

		IUnlockNewPlayerCard CreateUnlockNewPlayerCard(IPlayer player, IPlayerCard playerCard, Action onContinue);

		IEventDetails CreateEventDetails(Action returnToParent, IBackButton backButton, EventModel model, ReputationController reputationController);

		/// <summary>
		/// Builds arcade details from a player's score and the friend and world score lists,
		/// whereas CreateOldArcadeEventDetails takes an EventModel and a back button.
		/// </summary>
		IArcadeEventDetails CreateArcadeEventDetails(IArcadePlayerScore player, IList<IArcadePlayerScore> friends, IList<IArcadePlayerScore> worldPlayers, int eventIndex, Action onContinue);

		IArcadeEventDetails CreateOldArcadeEventDetails(Action returnToParent, IBackButton backButton, EventModel model);

		IHowToPlay CreateHowToPlay(CareerEventConfig eventIndex, Action onContinue);

		/// <summary>
		/// backgroundZ defaults to 0 and foregroundZ to 1, so by default the two layers sit one
		/// apart.
		/// </summary>
		INoMoreAdsView CreateNoMoreAdsView(IOverlay parent, int backgroundZ = 0, int foregroundZ = 1);

		IBoostExplanationView CreateBoostExplanationView(BoostMeterController boostMeterController, Action onClose);
	}
}
