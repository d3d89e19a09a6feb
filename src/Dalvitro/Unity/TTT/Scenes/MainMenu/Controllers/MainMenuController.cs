/*
 * Drives the main menu screen: it shows the view, routes menu clicks to per-mode child
 * controllers, and restores the menu when a child finishes. A mode is entered either by a click,
 * which usually passes a licence check and animates into the child, or by a
 * PrepareForDirectAccessTo method, which builds the child without that animation and returns it to
 * the caller. One child is held at a time in childController; it is set when a mode loads and
 * cleared on return or after the tutorial. ExitApp is pushed on the back listener while the menu
 * itself is showing and popped when a child or the profile takes over. Memory cleaning stops
 * inside children and runs fully on return.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Arcade;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Widgets;
using UnityEngine;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Design;
using EventType = Dalvitro.Unity.TTT.Analytics.EventType;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
    public class MainMenuController : Controller, IMainMenuCallbacks, ITrackableScreen
    {
        /// <summary>
        /// Back-button stack: ExitApp is pushed on Display, DisplayForDirectAccess and each return,
        /// and popped on LoadChildController and OnProfileRequested, so one ExitApp stays
        /// registered while the menu is in front.
        /// </summary>
        private readonly INativeBackListener backListener;
        /// <summary>
        /// Runs minor cleans every 10 while the menu is idle; it is stopped when a child loads and
        /// a full clean runs once the child has animated out.
        /// </summary>
        private readonly MemoryCleaner memoryCleaner;
        private readonly MainMenuView view;
        /// <summary>
        /// The active mode, or null on the plain menu; SaveGameState and OnDispose both read it.
        /// </summary>
        private IMainMenuChildController childController;

        /// <summary>
        /// Runs the game clock at 99 times normal speed until Wait.For(50) completes, then restores
        /// a time scale of 1 and invokes action.
        /// </summary>
        [PublicAPI]
        private static void DebugThis(Action action)
        {
            Time.timeScale = 99;
            Wait.For(50).Then(()=>
            {
                Time.timeScale = 1;
                action();
            });
        }
        public MainMenuController()
        {
            view = new MainMenuView(this);
            memoryCleaner = new MemoryCleaner(nameof(MainMenuController));
            memoryCleaner.MinorCleanEvery(10);
            backListener = SL.Get<INativeBackListener>();
        }
        public bool CanDisplayDartsOfFuryAd => true;

        /// <summary>
        /// On first launch the player card award is shown instead of the usual chain, and the flag
        /// is set only once that display completes. Otherwise input is enabled only after
        /// view.Display finishes, and the cross-promotion check runs last.
        /// </summary>
        public void Display()
        {
            Skip = false;
            
            Track.Screen(this);
            
            backListener.Push(ExitApp);
            
            if (Settings.Profile.PlayerCardAwarded)
            {
                Chains.Start
                    .With(view.Display)
                    .Then(Context.Input.Enable)
                    .Then(DisplayPostInstallDoFCrossPromo)
                    .Run();
            }
            else
            {
                view.DisplayWithPlayerCardAward(1, () => Settings.Profile.PlayerCardAwarded = true);
            }
        }

        /// <summary>
        /// Enables input once the view has shown itself; unlike Display, it runs neither the player
        /// card award nor the cross-promotion check.
        /// </summary>
        public void DisplayForDirectAccess()
        {
            Track.Screen(this);
            
            backListener.Push(ExitApp);
            
            view.DisplayForDirectAccess(Context.Input.Enable);
        }

        /// <summary>
        /// Returns without loading anything if the licence check fails; the unlicensed screen is
        /// then shown with no follow-up action.
        /// </summary>
        public void OnArcadeClicked()
        {
            if (!PerformLicenceCheck())
            {
                return;
            }

            Track.CurrentEventType = EventType.Arcade;

            // The callback passed in is what the child calls when it exits; it routes to
            // ReturnFromChildMenu with the Kuto animation for this mode.
            var controller = new ArcadeController(
                view.Instance,
                view.ArcadeOption,
                view.BackButton,
                d=>ReturnFromChildMenu(d, view.Kuto.DisplayForReturnFromArcade));
                        
            view.SelectOption(view.ArcadeOption);
            view.Kuto.HideForArcade();
            LoadChildController(controller);
        }
        
        public void OnBoostClicked()
        {
            view.LaunchBoost();    
        }
        public void OnCareerClicked()
        {
            if (!PerformLicenceCheck())
            {
                return;
            }
            
            Track.CurrentEventType = EventType.Career;

            var controller = new CareerController(
                view.Instance,
                view.CareerModeOption,
                view.BackButton,
                d=>ReturnFromChildMenu(d, view.Kuto.DisplayForReturnFromCareer));

            view.SelectOption(view.CareerModeOption);
            view.Kuto.HideForCareer();
            LoadChildController(controller);
        }
        public void OnMultiplayerClicked()
        {
            if (!PerformLicenceCheck())
            {
                return;
            }
            
            Track.CurrentEventType = EventType.Multiplayer;

            var controller = new MultiplayerController(
                view.MultiplayerOption,
                view.BackButton,
                d=>ReturnFromChildMenu(d, view.Kuto.DisplayForReturnFromMultiplayer));

            view.SelectOption(view.MultiplayerOption);
            view.Kuto.HideForMultiplayer();
            LoadChildController(controller);
        }
        public void OnDartsOfFuryClicked()
        {
            view.LaunchDartsOfFuryAd(CrossPromoSource.MainMenuButton);
        }
        /// <summary>
        /// Unlike the play modes, options opens without a licence check.
        /// </summary>
        public void OnOptionsClicked()
        {
            var controller = new OptionsController(
                view.Instance,
                view.OptionsOption,
                view.BackButton,
                d=>ReturnFromChildMenu(d, view.Kuto.DisplayForReturnFromOptions));

            view.SelectOption(view.OptionsOption);
            view.Kuto.HideForOptions();
            LoadChildController(controller);
        }
        public void OnProfileRequested()
        {
            // The profile replaces the menu, so ExitApp comes off the back stack until
            // OnReturnFromProfile pushes it again.
            backListener.Pop(ExitApp);
            
            view.DisplayProfile();    
        }
        public void OnQuickGameClicked()
        {
            // The callback form is used here: when licensed, LoadQuickGame runs at once; when not,
            // it is handed to the unlicensed message screen instead.
            PerformLicenceCheck(LoadQuickGame);
        }
        public void OnReturnFromAwardingPlayerCard()
        {
            backListener.Push(ExitApp);
            OpenBinderAfterAwardingPlayerCard();
	    }

        /// <summary>
        /// Blanks the screen, sets up career mode for direct access, then, once the career
        /// controller has prepared, prepares and loads the club level, fades in, and preempts its
        /// first event, in that order.
        /// </summary>
        private void OpenBinderAfterAwardingPlayerCard()
        {
            Screen2.Blank();
            var controller = PrepareForDirectAccessToCareerMode();
            controller.Prepare(() =>
            {
                var clubLevelController = controller.LoadClubLevelControllerForDirectAccess();
                Chains.Start
                    .With(clubLevelController.Prepare)
                    .Then(clubLevelController.LoadForDirectAccess)
                    .Then(Screen2.FadeIn)
                    .Then(clubLevelController.PreemptFirstEvent)
                    .Run();
            });
        }

        public void OnReturnFromProfile()
        {
            backListener.Push(ExitApp);
            
	        view.ReturnFromProfile();
            memoryCleaner.FullCleanNow(10);
        }
        
        /// <summary>
        /// Cameras are positioned and resources loaded, then a 0.1 wait runs before onComplete is
        /// called.
        /// </summary>
        public void Prepare(Action onComplete)
        {
            Chains.Start
                .With(view.PositionCameras)
                .Then(view.LoadResources)
                .Wait(0.1f)
                .Then(onComplete)
                .Run();
        }
        
        /// <summary>
        /// Builds the child without the click animation or licence check and returns it typed for
        /// the caller to drive. Memory cleaning is stopped, and ExitApp is not pushed here.
        /// </summary>
        public ArcadeController PrepareForDirectAccessToArcade()
        {
            memoryCleaner.Stop();
            view.PrepareForDirectAccessTo(view.ArcadeOption);

            childController = new ArcadeController(
                view.Instance,
                view.ArcadeOption,
                view.BackButton,
                d=>ReturnFromChildMenu(d, view.Kuto.DisplayForReturnFromArcade));

            Track.CurrentEventType = EventType.Arcade;    
            
            return (ArcadeController)childController;
        }

        public CareerController PrepareForDirectAccessToCareerMode()
        {
            memoryCleaner.Stop();
            view.PrepareForDirectAccessTo(view.CareerModeOption);

            childController = new CareerController(
                view.Instance,
                view.CareerModeOption,
                view.BackButton,
                d=>ReturnFromChildMenu(d, view.Kuto.DisplayForReturnFromCareer));

            Track.CurrentEventType = EventType.Career;
            
            return (CareerController)childController;
        }
        
        public MultiplayerController PrepareForDirectAccessToMultiplayer()
        {
            memoryCleaner.Stop();
            view.PrepareForDirectAccessTo(view.MultiplayerOption);

            childController = new MultiplayerController(
                view.MultiplayerOption,
                view.BackButton,
                d=>ReturnFromChildMenu(d, view.Kuto.DisplayForReturnFromMultiplayer));

            Track.CurrentEventType = EventType.Multiplayer;
            
            return (MultiplayerController)childController;
        }
        
        /// <summary>
        /// Options also hides Kuto and selects the option directly, and it clears the event type to
        /// None rather than naming a mode.
        /// </summary>
        public OptionsController PrepareForDirectAccessToOptions()
        {
            memoryCleaner.Stop();
            view.PrepareForDirectAccessTo(view.OptionsOption);
            view.Kuto.HideForDirectAccessToOptions();
            view.OptionsOption.Select();
            childController = new OptionsController(
                view.Instance,
                view.OptionsOption,
                view.BackButton,
                d=>ReturnFromChildMenu(d, view.Kuto.DisplayForReturnFromOptions));
            
            Track.CurrentEventType = EventType.None;
            
            return (OptionsController)childController;
        }
        
        public QuickGameController PrepareForDirectAccessToQuickGame()
        {
            memoryCleaner.Stop();
            
            view.PrepareForDirectAccessTo(view.QuickGameOption);

            childController = new QuickGameController(
                view.Player,
                view.QuickGameOption,
                d=>ReturnFromChildMenu(d, view.Kuto.DisplayForReturnFromQuickGame),
                view.BackButton);
                        
            Track.CurrentEventType = EventType.QuickGame;
            
            return (QuickGameController)childController;
        }
        
        /// <summary>
        /// Only sets up cameras and resources; no child controller is created.
        /// </summary>
        public void PrepareForDirectAccessToTable()
        {
            memoryCleaner.Stop();
            view.PositionCameras();
            view.LoadResources();
        }
        
        /// <summary>
        /// The tutorial's completion callback is DisplayAwardPlayerCard, so finishing it animates
        /// the tutorial out and awards the player card.
        /// </summary>
        public TutorialMainMenuController PrepareForDirectAccessToTutorial()
        {
            memoryCleaner.Stop();
            view.Kuto.PrepareForDirectAccess();
            childController = new TutorialMainMenuController(view.Player, DisplayAwardPlayerCard);
            return (TutorialMainMenuController)childController;
        }
        
        /// <summary>
        /// Returns null when no child is active, including right after ReturnFromChildMenu starts
        /// the child's outro.
        /// </summary>
        public MainMenuGameState SaveGameState()
        {
            return childController?.SaveGameState();
        }

        protected override void OnDispose()
        {
            memoryCleaner.DisposeIfNotNull();
            childController.DisposeIfNotNull();
            view.DisposeIfNotNull();
        }
                
        /// <summary>
        /// Input stays disabled until the award view takes over. The tutorial child is animated out
        /// and a full clean runs when it is gone. The award flag is set only after the award
        /// animation calls back.
        /// </summary>
        private void DisplayAwardPlayerCard(float viewDelay)
        {
            Context.Input.Disable();
            childController.AnimateOutThenDispose(
                view.ReturnData,
                () => memoryCleaner.FullCleanNow(10));
            childController = null;
            view.AwardPlayerCard(viewDelay, () =>
            {
                Settings.Profile.PlayerCardAwarded = true;
                view.Kuto.DisplayBat();
            });
        }

        /// <summary>
        /// Shows the cross-promotion ad at most once per player. The delay is read from remote
        /// config in minutes, with a default of 1440, which is 24 hours. For example, if the app
        /// was installed 30 hours ago, 30 h &gt; 24 h, so the ad launches after a 0.3 wait.
        /// </summary>
        private void DisplayPostInstallDoFCrossPromo()
        {
            if (Settings.History.DartsOfFuryShown)
            {
                return;
            }
            
            var delay = SL.Get<IRemoteConfigAdapter>().GetInt("dof_delay_post_install", 1440)();
            if (DateTime.UtcNow - Settings.History.InstallationDate > TimeSpan.FromMinutes(delay))
            {
                Wait.For(0.3f).Then(()=>view.LaunchDartsOfFuryAd(CrossPromoSource.TimedPostInstall));
            }
        }
        
        private void ExitApp()
        {
            view.DisplayExitAppDialog(
                () => SL.Get<IGeneralBridge>().ExitApp());
        }

        /// <summary>
        /// Takes ExitApp off the back stack and disables input for the transition. The child's
        /// title is selected and the child prepared; after a 0.1 wait the view hands over to the
        /// child menu and the child is displayed. Input is left for the child to enable.
        /// </summary>
        private void LoadChildController(IMainMenuChildController controller)
        {
	        backListener.Pop(ExitApp);
            
            memoryCleaner.Stop();

            childController = controller;
                        
            Context.Input.Disable();

            view.StopCameraSwaying();
            
            Sfx.Effects.MenuAdvance().Play(0);

            Chains.Start
                .With(childController.SelectTitle)
                .Then(childController.Prepare)
                .Wait(0.1f)
                .Then(()=> {
                    view.TransferToChildMenu();
                    childController.Display();
                })
                .Run();
        }
        
        private void LoadQuickGame()
        {
            Track.CurrentEventType = EventType.QuickGame;
            
            var controller = new QuickGameController(
                view.Player,
                view.QuickGameOption,
                d=>ReturnFromChildMenu(d, view.Kuto.DisplayForReturnFromQuickGame),
                view.BackButton);

            view.SelectOption(view.QuickGameOption);
            view.Kuto.HideForQuickGame();
            LoadChildController(controller);
        }

        /// <summary>
        /// Returns true and invokes onComplete when licensed. Otherwise it disables input, passes
        /// onComplete to the unlicensed screen and returns false, so callers that test the result
        /// must stop.
        /// </summary>
        private bool PerformLicenceCheck(Action onComplete = null)
        {
            if (SL.Get<ILicenceChecker>().IsLicensed)
            {
                onComplete.InvokeIfNotNull();
                return true;
            }
            Context.Input.Disable();
            SL.Get<IUnlicensedMessageScreen>().Display(onComplete);
            return false;
        }

        /// <summary>
        /// Called by every child on exit. Tracking is reset and the menu and Kuto animate back at
        /// once. The back handler, input, full memory clean and cross-promotion check wait until
        /// the child has animated out and been disposed.
        /// </summary>
        private void ReturnFromChildMenu(float viewDelay, Action kutoAnimation)
        {
            Track.Screen(this);
            Track.CurrentEventName = EventName.None;
            Track.CurrentEventType = EventType.None;
            view.ReturnFromChildMenu(viewDelay);
            kutoAnimation();
            childController.AnimateOutThenDispose(
                view.ReturnData,
                () =>
                {
                    backListener.Push(ExitApp);
                    
                    Context.Input.Enable();
                    memoryCleaner.FullCleanNow(10);
                    DisplayPostInstallDoFCrossPromo();
                });
            // Cleared straight away, before the outro ends; the callback captured above still
            // runs.
            childController = null;
        }

        private static bool Skip = true;
    }
}
