/*
 * Drives the career screen of the main menu. It owns the career view, the reputation controller
 * and a memory cleaner, and hands control to one child controller at a time (a level binder or
 * trophies), taking it back in ReturnFromChild. Binders open along two paths. User taps go through
 * the On*Requested handlers and OpenBinder, which prepares and loads the child itself. The
 * Load*ForDirectAccess methods build the same child and return it for the caller to drive.
 * National and international binders are gated by the current career level: when that level is too
 * low, a slow-down screen is shown instead. Most transitions disable input at their start and
 * re-enable it in a completion callback.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Controllers;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career
{
    public class CareerController : IMainMenuChildController, IDisposable, ITrackableScreen
    {
        readonly IBackButton backButton;
        readonly MemoryCleaner memoryCleaner;
        readonly ReputationController reputationController;
        readonly Action<float> returnToMainMenu;
        readonly CareerView view;

        /// <summary>
        /// The active child (a binder level or trophies), or null while the career screen itself
        /// has control. SaveGameState, ReturnFromChild and the Preempt methods read it.
        /// </summary>
        ICareerChildController childController;
        /// <summary>
        /// Set only by AnimateOutThenDispose, so a second animate-out or a later Dispose call does
        /// nothing.
        /// </summary>
        bool disposing;
        ISlowDown slowDownScreen;
        /// <summary>
        /// The special event for the binder being opened. It is replaced on each binder request and
        /// disposed in ReturnFromChild and OnDispose.
        /// </summary>
        SpecialEvent specialEvent;

        public CareerController(IInstance parent, MenuOption titleOption, IBackButton backButton, Action<float> returnToMainMenu)
        {
            this.backButton = backButton;
            this.returnToMainMenu = returnToMainMenu;
            memoryCleaner = new MemoryCleaner("CareerController");
            reputationController = new ReputationController();
            view = new CareerView(parent, reputationController, titleOption, backButton, OnAwardsRequested, OnGameCenterRequested, OnClubRequested, OnNationalRequested, OnInternationalRequested, OnTickerTextRequested);
        }

        public void AnimateOutThenDispose(ReturnToMainMenuData data, Action onComplete)
        {
            if (disposing) return;
            disposing = true;
            // Disposal and onComplete run only after the camera animation has finished.
            view.AnimateOutCamera(data, () =>
            {
                OnDispose();
                onComplete();
            });
        }

        public void Display()
        {
            Track.Screen(this);
            view.AnimateIn(() =>
            {
                memoryCleaner.FullCleanIn(0.5f);

                // The reputation handler is subscribed only once the intro animation completes;
                // OnDispose unsubscribes it.
                Settings.Career.ReputationChanged += OnReputationChanged;
                Context.Input.Enable();
            });
        }

        /// <summary>
        /// Used when a binder is about to open: trophies stay disabled, and unlike
        /// DisplayForDirectAccess the ticker and reputation are not shown.
        /// </summary>
        public void DisplayForBinderOpen(Action onComplete)
        {
            Track.Screen(this);
            view.Display(onComplete);
            view.DisableTrophies();
        }

        public void DisplayForDirectAccess(Action onComplete)
        {
            Track.Screen(this);
            view.Display(() =>
            {
                view.ShowTickerAndReputation();
                memoryCleaner.FullCleanIn(0.5f);
                onComplete();
                // Input is re-enabled only once the back button has finished showing.
                backButton.Show(0.0f, Context.Input.Enable);
            });
        }

        public void Dispose()
        {
            // Skipped once AnimateOutThenDispose has begun, because that path disposes after its
            // animation.
            if (disposing) return;
            OnDispose();
        }

        /// <summary>
        /// The three Load methods differ only in providers, special-event factory and view. The
        /// club view receives only the club binder, while the national and international views
        /// receive the whole binder set.
        /// </summary>
        public CareerLevelController LoadClubLevelControllerForDirectAccess()
        {
            return LoadLevelControllerForDirectAccess(
                CareerLevel.Club,
                CareerEventProvider.GetForClub(),
                AdWatchProvider.GetForClub(),
                SpecialEventModel.CreateForClub,
                se => new CareerClubView(view.Binders.Club, se.Enabled),
                () => view.Binders.Club);
        }

        public CareerLevelController LoadInternationalLevelControllerForDirectAccess()
        {
            return LoadLevelControllerForDirectAccess(
                CareerLevel.International,
                CareerEventProvider.GetForInternational(),
                AdWatchProvider.GetForInternational(),
                SpecialEventModel.CreateForInternational,
                se => new CareerInternationalView(view.Binders, se.Enabled),
                () => view.Binders.International);
        }

        public CareerLevelController LoadNationalLevelControllerForDirectAccess()
        {
            return LoadLevelControllerForDirectAccess(
                CareerLevel.National,
                CareerEventProvider.GetForNational(),
                AdWatchProvider.GetForNational(),
                SpecialEventModel.CreateForNational,
                se => new CareerNationalView(view.Binders, se.Enabled),
                () => view.Binders.National);
        }

        public void OpenClubBinder()
        {
            OnClubRequested();
        }

        public void OpenInternationalBinder()
        {
            OnInternationalRequested();
        }

        public void OpenNationalBinder()
        {
            OnNationalRequested();
        }

        /// <summary>
        /// Wires the back button, loads view resources and sets binder locks. onComplete fires only
        /// when the reputation controller has finished preparing.
        /// </summary>
        public void Prepare(Action onComplete)
        {
            backButton.SetClickListener(OnBackButtonClicked);

            view.LoadResources();
            LockUnlockBindersAsRequired();

            reputationController.Prepare(onComplete);
        }

        public MainMenuGameState SaveGameState()
        {
            // With no child, or a child that returns null, the state reports Workbench = true.
            if (childController == null)
            {
                return new MainMenuGameState {Workbench = true};
            }

            var state = childController.SaveGameState();
            if (state == null)
            {
                state = new MainMenuGameState {Workbench = true};
            }
            return state;
        }

        public void SelectTitle(Action onComplete)
        {
            view.PunchOutTitle(onComplete);
        }

        void BinderRequested(CareerLevel level, IList<EventModel> events, IList<AdWatchModel> ads, Func<EventModel, SpecialEventModel> createSpecialEventModel, Func<SpecialEvent, CareerLevelView> createChildView, Func<Binder> getBinder)
        {
            memoryCleaner.Stop();
            // Display ids are read before the models are built, so the special event and the
            // binder view model share the same last-displayed event id.
            var lastEventDisplayId = Settings.Career.Events.LastDisplayedId;
            var lastAdWatchDisplayId = Settings.Career.Ads.LastDisplayedId;
            // The last event in the list becomes the special event. Events must therefore be
            // non-empty, because an empty list throws ArgumentOutOfRangeException here.
            specialEvent = new SpecialEvent(createSpecialEventModel(events[events.Count - 1]), lastEventDisplayId);
            var childView = createChildView(specialEvent);
            var binder = getBinder();
            binder.ViewModel = new BinderViewModel(lastEventDisplayId, events, ads, lastAdWatchDisplayId);
            OpenBinder(level, childView, binder, specialEvent);
        }

        /// <summary>
        /// Builds the same child as BinderRequested followed by OpenBinder. It does not hide the
        /// back button, run Prepare or Load, or re-enable input; input is left disabled for the
        /// caller, who drives the returned controller.
        /// </summary>
        CareerLevelController LoadLevelControllerForDirectAccess(CareerLevel level, IList<EventModel> events, IList<AdWatchModel> ads, Func<EventModel, SpecialEventModel> createSpecialEventModel, Func<SpecialEvent, CareerLevelView> createChildView, Func<Binder> getBinder)
        {
            Context.Input.Disable();
            memoryCleaner.Stop();

            var lastEventDisplayId = Settings.Career.Events.LastDisplayedId;
            var lastAdWatchDisplayId = Settings.Career.Ads.LastDisplayedId;

            var binder = getBinder();
            binder.ViewModel = new BinderViewModel(lastEventDisplayId, events, ads, lastAdWatchDisplayId);

            specialEvent = new SpecialEvent(createSpecialEventModel(events[events.Count - 1]), lastEventDisplayId);

            // The view is displayed without a completion callback, so building the child does not
            // wait for the view to appear.
            view.Display(null);
            view.DisableTrophies();
            view.Binders.DisableFrontFaceColliders();

            var childView = createChildView(specialEvent);

            // The new controller is stored as childController inside the cast, so ReturnFromChild,
            // SaveGameState and the Preempt methods can reach it.
            return (CareerLevelController)(childController = new CareerLevelController(
                level,
                childView,
                reputationController,
                binder,
                specialEvent,
                backButton,
                view.EnableTrophies,
                () =>
                {
                    childView.DisposeIfNotNull();
                    ReturnFromChild();
                },
                () => view.DisplayUnlockedPlayerCardScreen(view.PlayerCard)
            ));
        }

        void LockUnlockBindersAsRequired()
        {
            // The first flag locks the national binder and the second the international one. When
            // the current level compares below both National and International, both flags are
            // true and both binders are locked.
            view.Binders.LockUnlockAsRequired(Settings.Career.CurrentLevel < CareerLevel.National, Settings.Career.CurrentLevel < CareerLevel.International);
        }

        void OnAwardsRequested()
        {
            Context.Input.Disable();
            memoryCleaner.Stop();

            backButton.Hide();
            view.DisableTrophies();

            // The trophies controller is given view.EnableTrophies and ReturnFromChild as
            // callbacks, so control comes back through the same path as a binder.
            var trophiesController = new TrophiesController(view.Instance, view.EnableTrophies, ReturnFromChild);
            trophiesController.Load();
            childController = trophiesController;
        }

        void OnBackButtonClicked()
        {
            Context.Input.Disable();
            memoryCleaner.Stop();

            // The listener is cleared before animating out, so further taps do not start the exit
            // again.
            backButton.ClearClickListener();
            view.AnimateOut();
            returnToMainMenu(0.6f);
        }

        void OnClubRequested()
        {
            // Recorded before opening, which moves the ticker past the prompt to open the club
            // binder. The club binder has no level gate, unlike national and international.
            Settings.History.ClubBinderOpened = true;
            BinderRequested(
                CareerLevel.Club,
                CareerEventProvider.GetForClub(),
                AdWatchProvider.GetForClub(),
                SpecialEventModel.CreateForClub,
                se => new CareerClubView(view.Binders.Club, se.Enabled),
                () => view.Binders.Club);
        }

        void OnDispose()
        {
            // Removes this handler from the back button if it is still attached, and detaches the
            // reputation event subscribed in Display.
            if (backButton != null) backButton.EnsureListenerIsnt(OnBackButtonClicked);
            Settings.Career.ReputationChanged -= OnReputationChanged;

            memoryCleaner.DisposeIfNotNull();
            slowDownScreen.DisposeIfNotNull();
            specialEvent.DisposeIfNotNull();
            reputationController.DisposeIfNotNull();
            view.DisposeIfNotNull();
            childController.DisposeIfNotNull();
        }

        void OnGameCenterRequested()
        {
            Context.Input.Disable();
            // With the child cleared, SaveGameState reports Workbench while the game centre screen
            // is shown.
            childController = null;
            memoryCleaner.Stop();

            view.ClearForGameCenter();
            GameService.Instance.DisplayForWorkbench(() =>
            {
                memoryCleaner.FullCleanIn(0.5f);
                view.RestoreFromGameCenter();
                Context.Input.Enable();
            });
        }

        void OnInternationalRequested()
        {
            RestrictedBinderRequested(
                CareerEventProvider.GetForInternational(),
                AdWatchProvider.GetForInternational(),
                CareerLevel.International,
                SpecialEventModel.CreateForInternational,
                se => new CareerInternationalView(view.Binders, se.Enabled),
                () => view.Binders.International,
                OnInternationalRequested
            );
        }

        void OnNationalRequested()
        {
            RestrictedBinderRequested(
                CareerEventProvider.GetForNational(),
                AdWatchProvider.GetForNational(),
                CareerLevel.National,
                SpecialEventModel.CreateForNational,
                se => new CareerNationalView(view.Binders, se.Enabled),
                () => view.Binders.National,
                OnNationalRequested
            );
        }

        /// <summary>
        /// Each reputation change re-evaluates binder locks from the current level and refreshes
        /// the ticker text.
        /// </summary>
        void OnReputationChanged(int i)
        {
            LockUnlockBindersAsRequired();
            view.UpdateTicker();
        }

        /// <summary>
        /// Restores the back button, ticker and reputation hidden when the slow-down screen opened;
        /// input returns only once the button has shown.
        /// </summary>
        void OnSlowDownClosed()
        {
            backButton.Show(0.0f, Context.Input.Enable);
            view.ShowTickerAndReputation();
            slowDownScreen.DisposeIfNotNull();
        }

        /// <summary>
        /// Checks run in priority order and the first match wins. The order is: all events won,
        /// then all events unlocked (split on whether the world championships were entered), then
        /// international level, national level, and finally whether the club binder was ever
        /// opened. Every message except WinGoldInEventsTicker is filled with the player name.
        /// </summary>
        string OnTickerTextRequested()
        {
            var playerName = Settings.Profile.Name;
            if (CareerEventProvider.HaveAllEventsBeenWon())
            {
                return TempTranslationsProvider.Get("CareerController.CareerIsCompleteTicker").Fill(playerName);
            }

            if (CareerEventProvider.HaveAllEventsBeenUnlocked())
            {
                if (CareerEventProvider.HasWorldChampionshipsBeenEntered())
                {
                    return TempTranslationsProvider.Get("CareerController.WinGoldInEventsTicker");
                }

                return TempTranslationsProvider.Get("CareerController.ChampionshipsTicker").Fill(playerName);
            }

            if (Settings.Career.CurrentLevel == CareerLevel.International)
            {
                return TempTranslationsProvider.Get("CareerController.InternationalSuperstarTicker").Fill(playerName);
            }

            if (Settings.Career.CurrentLevel == CareerLevel.National)
            {
                return TempTranslationsProvider.Get("CareerController.NationalStarTicker").Fill(playerName);
            }

            if (!Settings.History.ClubBinderOpened)
            {
                return TempTranslationsProvider.Get("CareerController.OpenTheClubBinderTicker").Fill(playerName);
            }

            return TempTranslationsProvider.Get("CareerController.ProgressYourClubCareerTicker").Fill(playerName);
        }

        /// <summary>
        /// Input is disabled and the binders' front-face colliders are switched off, so no other
        /// binder or trophy can be tapped while this one opens. Input is not re-enabled here.
        /// </summary>
        void OpenBinder(CareerLevel level, CareerLevelView childView, Binder binder, SpecialEvent specialEvent)
        {
            Context.Input.Disable();
            view.DisableTrophies();
            backButton.Hide();
            view.Binders.DisableFrontFaceColliders();

            var levelController = new CareerLevelController(
                level,
                childView,
                reputationController,
                binder,
                specialEvent,
                backButton,
                view.EnableTrophies,
                () =>
                {
                    childView.DisposeIfNotNull();
                    ReturnFromChild();
                },
                () => view.DisplayUnlockedPlayerCardScreen(view.PlayerCard)
            );

            // The child is recorded before the chain starts, so it is already current while it
            // prepares and loads.
            childController = levelController;

            // The steps run in sequence: the camera sway stops and resets, then the child
            // prepares, then it loads.
            Start.With(view.StopSwayingTheCameraAndReset)
                .Then(levelController.Prepare)
                .Then(levelController.Load)
                .Run();
        }

        void RestrictedBinderRequested(IList<EventModel> events, IList<AdWatchModel> ads, CareerLevel targetLevel, Func<EventModel, SpecialEventModel> createSpecialEventModel, Func<SpecialEvent, CareerLevelView> createChildView, Func<Binder> getBinder, Action callBack)
        {
            // For example, opening the national binder while the current level is below National
            // shows the slow-down screen and returns. OnSlowDownClosed later restores the back
            // button, ticker and input.
            if (Settings.Career.CurrentLevel < targetLevel)
            {
                Context.Input.Disable();
                slowDownScreen = SL.Get<IScreenFactory>().CreateSlowDown(new Player1(), view.PlayerCard, targetLevel, OnSlowDownClosed);
                // Prepare runs first. The back button and ticker are then hidden in one Join step,
                // the screen is displayed, and input is enabled only after that.
                Start.With(slowDownScreen.Prepare)
                    .Join(backButton.Hide, view.HideTickerAndReputation)
                    .Then(slowDownScreen.Display)
                    .Then(Context.Input.Enable)
                    .Run();
                return;
            }

            // Binder locks are refreshed from the current level before the binder opens.
            LockUnlockBindersAsRequired();
            BinderRequested(targetLevel, events, ads, createSpecialEventModel, createChildView, getBinder);
        }

        /// <summary>
        /// Restores the career screen after any child finishes. Binders become tappable again, the
        /// camera sway resumes and the ticker refreshes. The special event and child are then
        /// disposed and cleared, and the back button gets its listener back, with input re-enabled
        /// once the button has shown.
        /// </summary>
        void ReturnFromChild()
        {
            Track.Screen(this);

            memoryCleaner.FullCleanIn(0.5f);

            view.Binders.EnableFrontFaceColliders();
            view.StartSwayingTheCamera();
            view.UpdateTicker();

            specialEvent.DisposeIfNotNull();
            childController.DisposeIfNotNull();
            childController = null;

            backButton.SetClickListener(OnBackButtonClicked);
            backButton.Show(0.0f, Context.Input.Enable);
        }

        /// <summary>
        /// Only valid while the active child is a CareerLevelController. Any other child throws
        /// InvalidCastException, and a null child throws NullReferenceException. The same holds for
        /// PreemptFirstEvent.
        /// </summary>
        public void PreemptNextEvent()
        {
            ((CareerLevelController)childController).PreemptNextEvent();
        }

        public void PreemptFirstEvent()
        {
            ((CareerLevelController)childController).PreemptFirstEvent();
        }
    }
}
