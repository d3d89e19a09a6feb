/*
 * Base for the main menu scene's entry point: on delayed awake it resets the time scale, disposes
 * any event left in EventContext, sets up the camera and input detectors, then picks which menu
 * screen to open. The static DirectAccessor decides the screen; it is set to the tutorial when
 * that has not been viewed, otherwise restored from a saved game state on disk, defaulting to the
 * plain main menu. The chosen accessor loads the MainMenuController, which is disposed with the
 * entry point, and saving is delegated to the accessor.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Interfaces.GameServices;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.MainMenu;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using UnityEngine;

namespace Dalvitro.Unity.TTT.EntryPoints
{
    public abstract class MainMenuEntryPointBase : Scenes.EntryPoint
    {
        public static IMainMenuDirectAccess DirectAccessor
        {
            private get
            {
                return directAccessor;
            }

            // Setting a new accessor disposes the previous one first.
            set
            {
                directAccessor.DisposeIfNotNull();

                directAccessor = value;
            }
        }

        protected MainMenuEntryPointBase(Func<IRegisterServices> registrations) : base(registrations)
        {
        }

        protected override void OnDelayedAwake()
        {
            Time.timeScale = 1;

            // An event still held in EventContext is disposed and cleared so it does not carry
            // into the menu.
            if (EventContext.CurrentEvent != null)
            {
                EventContext.CurrentEvent.DisposeIfNotNull();
                EventContext.CurrentEvent = null;
            }

            Scenes.Match.Controllers.Environment.LoadCameraForMainMenu();

            Dalvitro.Unity.Behaviours.InputDispatcher.Instance.AddGuiLayerDetector(UnityInstances.Common.GuiCamera).AddWorldLayerDetector();

            Load();
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            mainMenuController.DisposeIfNotNull();
        }

        protected override void OnResume()
        {
            base.OnResume();

            GameState.DeleteFromDisk();
        }

        protected override SavedGameState SaveGameState()
        {
            if (directAccessor == null)
                return null;

            return directAccessor.SaveGameState();
        }

        static void AttemptRecoveryFromSavedGameState()
        {
            // Recovery is skipped when an accessor is already set, such as the tutorial from Load
            // or the main menu accessor set by MatchEntryPointBase.SwitchToMainMenu.
            if (DirectAccessor != null)
                return;

            if (!GameState.Available)
            {
                DirectAccessor = new MainMenuDirectAccess();
                return;
            }

            try
            {
                var state = GameState.ReadFromDisk();

                // The return skips DeleteFromDisk below, so the saved file is kept for the scene
                // loaded as level 2 to read, and DirectAccessor stays null, which makes Load stop
                // early.
                if (state.IsEvent)
                {
                    Application.LoadLevel(2);
                    return;
                }

                if (state.IsMainMenu)
                {
                    // Flags are tested in this order and the first true one wins; with none set
                    // the plain main menu is used.
                    if (state.MainMenu.Arcade)
                        DirectAccessor = new ArcadeDirectAccess();
                    else if (state.MainMenu.BinderClub)
                        DirectAccessor = new CareerModeBinderDirectAccess2(CareerLevel.Club, false);
                    else if (state.MainMenu.BinderNational)
                        DirectAccessor = new CareerModeBinderDirectAccess2(CareerLevel.National, false);
                    else if (state.MainMenu.BinderInternational)
                        DirectAccessor = new CareerModeBinderDirectAccess2(CareerLevel.International, false);
                    else if (state.MainMenu.QuickGame)
                        DirectAccessor = new QuickGameDirectAccess();
                    else if (state.MainMenu.Workbench)
                        DirectAccessor = new CareerModeDirectAccess();
                    else
                        DirectAccessor = new MainMenuDirectAccess();
                }
                else
                    DirectAccessor = new MainMenuDirectAccess();
            }
            catch (Exception)
            {
                // An unreadable saved state falls back to the plain main menu; the file is still
                // deleted below.
                DirectAccessor = new MainMenuDirectAccess();
            }

            GameState.DeleteFromDisk();
        }

        void Load()
        {
            Settings.Career.AddReputation(0);

            if (!Settings.Tutorial.Viewed)
                DirectAccessor = new TutorialDirectAccess();

            AttemptRecoveryFromSavedGameState();

            if (DirectAccessor == null)
                return;

            Context.Input.Disable();

            mainMenuController = DirectAccessor.Load();

            SL.Get<IGameService>().Authenticate(delegate
            {
            });

            Scenes.Match.Controllers.MusicPlayer.Instance.PlayBackground();
        }

        static IMainMenuDirectAccess directAccessor;

        MainMenuController mainMenuController;
    }
}
