/*
 * Drives one career binder screen (club, national or international) from entry to exit. `Load`
 * plays an entry animation and `LoadForDirectAccess` shows the view directly. Both then run a
 * chain of notification checks, one at a time with input disabled, and afterwards re-enable input
 * and start listening for reputation changes. Clicks on stickers, ad stickers, game center and
 * boost hand control to child screens. The reputation subscription is dropped before each hand-off
 * and re-added on return. Some notification steps end the chain early by rewarding the player and
 * leaving through the back-button path. `Dispose` unhooks all five events hooked in the
 * constructor.
 */
using System;
using System.Linq;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Controllers;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using static Dalvitro.Unity.TTT.Models.Trophies;
using Dalvitro.Unity.TTT.Notifications;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.Services.Adverts;
using Dalvitro.Unity.TTT.Services.Adverts.Limiters;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career
{
    public class CareerLevelController : ICareerChildController
    {
        /// <summary>
        /// Pause handed to `Start.Wait` in both load paths before the notification chain begins.
        /// </summary>
        const float DISPLAY_NOTIFICATION_PAUSE = 1f;

        readonly IBackButton backButton;
        readonly Binder binder;
        readonly CareerLevel careerLevel;
        readonly MemoryCleaner memoryCleaner;
        readonly Action onBackClicked;
        readonly ReputationController reputationController;
        readonly Action returnToParent;
        readonly Action rewardPlayer;
        readonly SpecialEvent specialEvent;
        readonly CareerLevelView view;
        /// <summary>
        /// Created anew on each sticker click and disposed on return from the child screen. It
        /// stays null until the first click, hence `DisposeIfNotNull` in `Dispose`.
        /// </summary>
        IEventDetails eventDetailsController;
        /// <summary>
        /// Assigned only when trophies are pending, so it may still be null at `Dispose`.
        /// </summary>
        ITrophiesWon trophyScreen;

        /// <summary>
        /// `onBackClicked` fires at the start of leaving, `returnToParent` after the exit animation
        /// ends, and `rewardPlayer` just before each forced exit in the notification chain.
        /// </summary>
        public CareerLevelController(CareerLevel careerLevel, CareerLevelView view,
                                     ReputationController reputationController,
                                     Binder binder, SpecialEvent specialEvent, IBackButton backButton,
                                     Action onBackClicked, Action returnToParent, Action rewardPlayer)
        {
            this.careerLevel = careerLevel;
            this.returnToParent = returnToParent;
            this.rewardPlayer = rewardPlayer;
            this.binder = binder;
            this.specialEvent = specialEvent;
            this.backButton = backButton;
            this.onBackClicked = onBackClicked;
            this.view = view;
            this.reputationController = reputationController;
            // The listener is cleared when leaving and handed to the event-details child along
            // with `backButton`, so `OnReturnFromChild` must register it again.
            this.backButton.SetClickListener(OnBackButtonClicked);

            memoryCleaner = new MemoryCleaner("CareerLevelController");
            binder.AdStickerClicked += OnAdStickerClicked;
            binder.StickerClicked += OnStickerClicked;
            // One handler serves both binder stickers and the special event's sticker, because
            // both report an event id.
            specialEvent.StickerClicked += OnStickerClicked;
            view.GameCenterClicked += OnGameCenterClicked;
            view.GetBoostClicked += OnGetBoostClicked;
        }

        public void Dispose()
        {
            if (backButton != null)
            {
                backButton.EnsureListenerIsnt(OnBackButtonClicked);
            }

            memoryCleaner.DisposeIfNotNull();
            view.DisposeIfNotNull();
            // Null if no sticker was ever clicked.
            eventDetailsController.DisposeIfNotNull();

            binder.AdStickerClicked -= OnAdStickerClicked;
            binder.StickerClicked -= OnStickerClicked;
            specialEvent.StickerClicked -= OnStickerClicked;
            view.GameCenterClicked -= OnGameCenterClicked;
            view.GetBoostClicked -= OnGetBoostClicked;

            trophyScreen.DisposeIfNotNull();

            // Removing a handler that is not subscribed is a no-op for C# events, so this is fine
            // even if the screen never finished loading.
            StopListeningForReputationChange();
        }

        /// <summary>
        /// Everything after the entry animation runs in its callback. `onComplete` is the final
        /// step of the inner chain, so it comes only after every notification step has continued.
        /// </summary>
        public void Load(Action onComplete)
        {
            TrackScreen();
            Record.OpenBinder(careerLevel);

            view.AnimateIn(() =>
            {
                UpdateTicker();
                view.TryAnimateInTitle();
                specialEvent.TryAnimateIn();

                // Input stays disabled through the notification steps and is re-enabled only in
                // the next step.
                Start.Wait(DISPLAY_NOTIFICATION_PAUSE)
                     .Then(DisplayNotificationsIfNeeded)
                     .Then(() =>
                           {
                               Context.Input.Enable();
                               backButton.Show();
                               ListenForReputationChange();
                               memoryCleaner.FullCleanIn(0.5f, 10f);
                               FlashFirstStickerIfAppropriate();
                               view.ShowGameCenter();
                               view.ShowBoostRibbon();
                               onComplete();
                           })
                     .Run();
            })
                .Asynchronously();
        }

        /// <summary>
        /// Unlike `Load`, there is no entry animation and no completion callback. After the ticker,
        /// this path also shows the reputation readout and may offer the rate-us prompt.
        /// </summary>
        public void LoadForDirectAccess()
        {
            TrackScreen();
            Record.OpenBinder(careerLevel);

            memoryCleaner.FullCleanIn(0.5f, 10f);
            view.DisplayForDirectAccess();
            specialEvent.TryDisplay();

            Start.Wait(DISPLAY_NOTIFICATION_PAUSE)
                 .Then(DisplayNotificationsIfNeeded)
                 .Then(UpdateTicker)
                 .Wait(0.3f)
                 .Then(reputationController.Display)
                 .Then(() =>
                       {
                           Context.Input.Enable();
                           RateUsScheduler.Instance.DisplayIfAppropriate(4.0f, TrackScreen);
                           backButton.Show();
                           view.ShowBoostRibbon();
                           ListenForReputationChange();
                           FlashFirstStickerIfAppropriate();
                           view.ShowGameCenter();
                       })
                 .Run();
        }

        /// <summary>
        /// Prepares the view's contents, then the special event's, then waits briefly before
        /// calling `onComplete`.
        /// </summary>
        public void Prepare(Action onComplete)
        {
            Start.With(view.PrepareContents)
                 .Then(specialEvent.TryPrepareContents)
                 .Wait(0.1f)
                 .Then(onComplete)
                 .Run();
        }

        /// <summary>
        /// Exactly one binder flag is set. Any level other than National or International, Club
        /// included, falls to `BinderClub`.
        /// </summary>
        public MainMenuGameState SaveGameState()
        {
            switch (careerLevel)
            {
                case CareerLevel.National:
                {
                    return new MainMenuGameState { BinderNational = true };
                }

                case CareerLevel.International:
                {
                    return new MainMenuGameState { BinderInternational = true };
                }

                default:
                {
                    return new MainMenuGameState { BinderClub = true };
                }
            }
        }

        /// <summary>
        /// The pending notification is cleared as it is read, so it appears once. Its id also
        /// becomes `Settings.Career.LastBat`. The chain resumes half a beat after the view closes.
        /// </summary>
        void DisplayBatUnlockedIfNeeded(Action onComplete)
        {
            if (!Settings.Notifications.HasBatUnlockedPending)
            {
                onComplete();

                return;
            }

            var notification = Settings.Notifications.GetAndClear_BatUnlocked();
            Settings.Career.LastBat = notification.Id;
            BatUnlockedView.Display(notification.Id,
                                    () =>
                                    {
                                        RateUsScheduler.Instance.Record.PositiveOccurrence();
                                        // Input is re-enabled here inside the chain, although
                                        // `DisplayNotificationsIfNeeded` disabled it.
                                        Context.Input.Enable();

                                        Wait.For(0.5f)
                                            .Then(onComplete);
                                    });
        }

        void DisplayEventUnlockedIfNeeded(Action onComplete)
        {
            int lastUnlockedEventId = Settings.Career.Events.LastUnlockedId;
            int lastUnlockedAdWatchStickerId = Settings.Career.Ads.LastUnlockedId;

            // The non-short-circuit `|` makes both the binder and the special event try to unlock
            // even when the first returns true; `||` would skip the special event. The step
            // continues at once only if neither unlocked anything.
            if (!(binder.EnableStickersUpTo(lastUnlockedEventId, lastUnlockedAdWatchStickerId)
                  | specialEvent.TryUnlock(lastUnlockedEventId, OnSpecialEventUnlocked)))
            {
                onComplete();

                return;
            }

            // After a pause, the ids just unlocked are recorded as displayed for this career
            // level, then the chain continues.
            Wait.For(1f)
                .Then(() =>
                      {
                          Settings.Career.Events.SetLastDisplayedId(lastUnlockedEventId, careerLevel);
                          Settings.Career.Ads.SetLastDisplayedId(lastUnlockedAdWatchStickerId, careerLevel);

                          onComplete();
                      });
        }

        /// <summary>
        /// The pending notification is cleared either way. If it names this level, the chain
        /// continues. Otherwise the player is rewarded and the binder closes; for example, a
        /// National unlock pending while the Club binder is open leads back out. `onAbort` then
        /// stops the rest of the chain.
        /// </summary>
        void DisplayNewCareerLevelAvailableIfNeeded(Action onComplete, Action onAbort)
        {
            if (!Settings.Notifications.HasLevelUnlockedPending)
            {
                onComplete();

                return;
            }

            var notification = Settings.Notifications.GetAndClear_LevelUnlocked();
            if (notification.Level == careerLevel)
            {
                onComplete();

                return;
            }

            rewardPlayer();
            OnBackButtonClicked();
            onAbort();
        }

        /// <summary>
        /// Step order matters: golded-everything comes first and sets its flag, which also
        /// suppresses the world-champs step. One-argument steps can only continue; two-argument
        /// steps can abort, and `onAbort` goes to `Run`. Input is left disabled; the caller's next
        /// step enables it.
        /// </summary>
        void DisplayNotificationsIfNeeded(Action onComplete, Action onAbort)
        {
            Context.Input.Disable();

            Start.With(DisplayYouGoldedEverythingIfNeeded)
                 .Then(DisplayYouWonWorldChampsIfNeeded)
                 .Then(DisplayTrophiesWonDialogIfNeeded)
                 .Then(DisplayBatUnlockedIfNeeded)
                 .Then(DisplayEventUnlockedIfNeeded)
                 .Then(DisplayNewCareerLevelAvailableIfNeeded)
                 .Then(onComplete)
                 .Run(onAbort);
        }

        /// <summary>
        /// The trophy ids are fetched and cleared together. An empty array continues at once.
        /// Otherwise the trophy screen receives `onComplete` and resumes the chain when it is
        /// finished.
        /// </summary>
        void DisplayTrophiesWonDialogIfNeeded(Action onComplete)
        {
            int[] trophyIds = Display.GetForBinderAndClear();
            if (trophyIds.Length == 0)
            {
                onComplete();

                return;
            }

            trophyScreen = SL.Resolver.Get<IScreenFactory>()
                             .CreateTrophiesWon(trophyIds, onComplete);

            trophyScreen.PrepareAndDisplay();
        }

        /// <summary>
        /// Runs at most once: the flag is set before leaving. It needs every career event won.
        /// </summary>
        void DisplayYouGoldedEverythingIfNeeded(Action onComplete, Action onAbort)
        {
            if (Settings.History.YouGoldedEverythingDisplayed)
            {
                onComplete();

                return;
            }

            if (!CareerEventProvider.HaveAllEventsBeenWon())
            {
                onComplete();

                return;
            }

            // The reward comes before the flag and the exit, then `onAbort` stops the chain.
            rewardPlayer();
            Settings.History.YouGoldedEverythingDisplayed = true;
            OnBackButtonClicked();
            onAbort();
        }

        /// <summary>
        /// Skipped if either message was already shown, so a player who won everything never also
        /// sees this one.
        /// </summary>
        void DisplayYouWonWorldChampsIfNeeded(Action onComplete, Action onAbort)
        {
            if (Settings.History.YouWonWorldChampsDisplayed
                || Settings.History.YouGoldedEverythingDisplayed)
            {
                onComplete();

                return;
            }

            if (!CareerEventProvider.HasWorldChampionshipBeenWon())
            {
                onComplete();

                return;
            }

            rewardPlayer();
            Settings.History.YouWonWorldChampsDisplayed = true;
            OnBackButtonClicked();
            onAbort();
        }

        /// <summary>
        /// Flashes only when reputation is exactly 1000, the same value for which `UpdateTicker`
        /// shows the tap-any-event message.
        /// </summary>
        void FlashFirstStickerIfAppropriate()
        {
            if (Settings.Career.Reputation == 1000)
            {
                binder.FlashSticker(0);
            }
        }

        /// <summary>
        /// Each call adds another handler, so every path that hands control away calls
        /// `StopListeningForReputationChange` first and each return path calls this once.
        /// </summary>
        void ListenForReputationChange()
        {
            Settings.Career.ReputationChanged += OnReputationChanged;
        }

        void StopListeningForReputationChange()
        {
            Settings.Career.ReputationChanged -= OnReputationChanged;
        }

        /// <summary>
        /// The rewarded ad uses `AlwaysOnLimiter`. The first callback shows the reputation reward
        /// screen, whose own callback applies the award and refreshes the sticker. The last
        /// callback re-enables input.
        /// </summary>
        void OnAdStickerClicked(int adId)
        {
            Context.Input.Disable();
            RateUsScheduler.Instance.CancelDisplay();

            SL.Get<IAdvertService>()
              .ShowRewardedAd(AdPlacement.CareerBinders, () =>
                                                              {
                                                                  var ad = Settings.Career.Ads[adId];
                                                                  // Captured before the award so the reward screen can
                                                                  // count from old to new; for example, 1200 with 250
                                                                  // available animates 1200 → 1450, shown against the
                                                                  // current and next event thresholds.
                                                                  int initialReputation = Settings.Career.Reputation;

                                                                  SL.Get<IScreenFactory>()
                                                                    .CreateReputationAdReward(() =>
                                                                                              {
                                                                                                  ad.AwardReputation();

                                                                                                  // `First` throws if no ad sticker has this advert
                                                                                                  // id.
                                                                                                  var adSticker = binder.AdWatchStickers
                                                                                                                        .First(aws => aws.AdvertId == adId);

                                                                                                  adSticker?.UpdateAvailableReputation(ad.AvailableReputation);
                                                                                              }, initialReputation, initialReputation + ad.AvailableReputation,
                                                                                              CareerEventProvider.GetById(Settings.Career.Events.LastUnlockedId).Threshold,
                                                                                              CareerEventProvider.NextEventThreshold, CareerEventProvider.HaveAllEventsBeenUnlocked())
                                                                    ?.PrepareAndDisplay();

                                                                  Track.AdWatchedForReputation(AdPlacement.CareerBinders, ad.AvailableReputation);
                                                              },
                                                              Context.Input.Enable, new AlwaysOnLimiter());
        }

        /// <summary>
        /// Also the forced exit path for notification steps. The cleaner and reputation listener
        /// stop before `onBackClicked`. The listener is cleared so the button cannot fire again
        /// during the exit animation, and `returnToParent` runs only after that animation.
        /// </summary>
        void OnBackButtonClicked()
        {
            Context.Input.Disable();
            RateUsScheduler.Instance.CancelDisplay();

            memoryCleaner.Stop();
            StopListeningForReputationChange();
            onBackClicked();
            backButton.Hide();
            backButton.ClearClickListener();
            specialEvent.TryAnimateOut();

            view.AnimateOut(returnToParent)
                .Asynchronously();
        }

        /// <summary>
        /// Hides all binder chrome and the reputation readout while the game service UI is shown.
        /// The close callback restores the same pieces and resubscribes to reputation changes.
        /// </summary>
        void OnGameCenterClicked()
        {
            Context.Input.Disable();
            RateUsScheduler.Instance.CancelDisplay();
            StopListeningForReputationChange();

            backButton.Hide();
            binder.StopFlashingStickers();
            specialEvent.TryAnimateOut();
            view.AnimateOutTitle();
            view.HideGameCenter();
            view.HideBoostRibbon();
            reputationController.Hide();
            TickerUnity.Hide();

            GameService.Instance.DisplayForBinder(() =>
                                                  {
                                                      backButton.Show();
                                                      specialEvent.TryAnimateIn();
                                                      view.TryAnimateInTitle();
                                                      view.ShowGameCenter(0f);
                                                      view.ShowBoostRibbon();
                                                      FlashFirstStickerIfAppropriate();
                                                      UpdateTicker();
                                                      reputationController.Display();
                                                      ListenForReputationChange();

                                                      Context.Input.Enable();
                                                  });
        }

        /// <summary>
        /// Input is not disabled here. The boost screen's callback re-enables it whatever value it
        /// is passed.
        /// </summary>
        void OnGetBoostClicked()
        {
            SL.Get<IScreenFactory>()
              .CreateGetBoostForCareerBinders(_ =>
                                              {
                                                  Context.Input.Enable();
                                              })
              .PrepareAndDisplay();
        }

        /// <summary>
        /// Unsubscribes first so changes made during the notification chain cannot start a second
        /// chain. It resubscribes only when the chain completes; an aborting step leaves via
        /// `OnBackButtonClicked`, which keeps the listener off.
        /// </summary>
        void OnReputationChanged(int newR)
        {
            StopListeningForReputationChange();
            view.HideGameCenter();
            UpdateTicker();

            Start.With(DisplayNotificationsIfNeeded)
                 .Then(() =>
                       {
                           Context.Input.Enable();
                           ListenForReputationChange();
                           view.ShowGameCenter();
                       })
                 .Run();
        }

        /// <summary>
        /// Passed to the event-details screen as its return callback. It disposes that screen,
        /// restores the binder chrome, and takes back the back-button listener the child was using.
        /// </summary>
        void OnReturnFromChild()
        {
            TrackScreen();
            eventDetailsController.DisposeIfNotNull();

            memoryCleaner.FullCleanIn(0.5f, 10f);
            InputDispatcher.Instance.EnableWorldLayerDetector();
            Context.Input.Enable();
            specialEvent.TryAnimateIn();
            view.TryAnimateInTitle();
            view.ShowGameCenter();
            // Must come before `UpdateTicker`, which shows an empty message while `LoadFirstEvent`
            // is true.
            view.LoadFirstEvent = false;
            view.ShowBoostRibbon();
            FlashFirstStickerIfAppropriate();
            UpdateTicker();

            backButton.SetClickListener(OnBackButtonClicked);
            ListenForReputationChange();
        }

        /// <summary>
        /// Passed to `specialEvent.TryUnlock`; hides the binder title once the special event
        /// unlocks.
        /// </summary>
        void OnSpecialEventUnlocked()
        {
            view.DisableTitle();
            view.AnimateOutTitle();
        }

        /// <summary>
        /// Shared by binder stickers, the special event sticker and both preempt methods. Cleaning,
        /// rate-us and reputation listening stop before the details screen is built. The binder
        /// chrome is hidden only after that screen has prepared and a short wait has passed.
        /// </summary>
        void OnStickerClicked(int eventId)
        {
            Context.Input.Disable();
            RateUsScheduler.Instance.CancelDisplay();
            memoryCleaner.Stop();
            StopListeningForReputationChange();

            var @event = CareerEventProvider.GetById(eventId);
            TickerUnity.Clear();
            eventDetailsController = SL.Get<IScreenFactory>()
                                       .CreateEventDetails(OnReturnFromChild, backButton, @event, reputationController);

            Start.With(eventDetailsController.Prepare)
                 .Wait(0.1f)
                 .Then(() =>
                       {
                           binder.StopFlashingStickers();
                           specialEvent.TryAnimateOut();
                           view.AnimateOutTitle();
                           view.HideGameCenter();
                           view.HideBoostRibbon();
                           eventDetailsController.Display();
                           UpdateTicker();
                       })
                 .Run();
        }

        /// <summary>
        /// Club gives "Club Binder". A level not matched below gives "Unknown Binder".
        /// </summary>
        void TrackScreen()
        {
            string binderTypeString = "Unknown";

            switch (careerLevel)
            {
                case CareerLevel.Club:
                    binderTypeString = "Club";
                    break;

                case CareerLevel.National:
                    binderTypeString = "National";
                    break;

                case CareerLevel.International:
                    binderTypeString = "International";
                    break;
            }

            Track.Screen("{0} Binder".Fill(binderTypeString));
        }

        /// <summary>
        /// `maxValue` holds the last unlocked threshold and `minValue` the next one, and they are
        /// passed in that order, the same order `ReputationController` uses. Checks run in
        /// priority: first-event mode, reputation exactly 1000, next event reached, close to it,
        /// else the plain count.
        /// </summary>
        void UpdateTicker()
        {
            int maxValue = Settings.Career.Events.LastUnlocked.Threshold;
            int minValue = CareerEventProvider.NextEventThreshold;
            int reputationValue = Settings.Career.Reputation;
            var normalRepValue = NormalisedReputationCalculator.Calculate(reputationValue, maxValue, minValue);
            // Example: next threshold 2000 and reputation 1850 give 150. At 2000 or above, the
            // value is zero or less and "you did it" is shown.
            var repToNextEvent = minValue - reputationValue;

            string tickerMessage;

            if (view.LoadFirstEvent)
            {
                tickerMessage = string.Empty;
            }
            else if (reputationValue == 1000)
            {
                tickerMessage = TempTranslationsProvider.Get("CareerLevelController.TapAnyEventToEnter");
            }
            else if (repToNextEvent <= 0)
            {
                tickerMessage = TempTranslationsProvider.Get("CareerLevelController.YouDidIt");
            }
            else if (normalRepValue >= 0.8f)
            {
                tickerMessage = TempTranslationsProvider.Get("CareerLevelController.YoureSoClose").Fill(repToNextEvent);
            }
            else
            {
                tickerMessage = TempTranslationsProvider.Get("CareerLevelController.YourNextEventUnlocks").Fill(repToNextEvent);
            }

            view.UpdateTicker(tickerMessage);
        }

        /// <summary>
        /// Opens the next event's details directly, as if its sticker were clicked.
        /// </summary>
        public void PreemptNextEvent()
        {
            var nextEvent = CareerEventProvider.NextEvent;
            OnStickerClicked(nextEvent.Id);
        }

        /// <summary>
        /// Opens the first club event; `First` throws if the provider returns none.
        /// </summary>
        public void PreemptFirstEvent()
        {
            view.PreemptFirstEvent();
            var firstEvent = CareerEventProvider.GetForClub().First();
            OnStickerClicked(firstEvent.Id);
        }
    }
}
