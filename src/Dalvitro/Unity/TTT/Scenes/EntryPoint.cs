/*
 * Shared scene entry point that prepares the app process and reacts to lifecycle events.
 * OnStartingUp builds the service locator and then configures logging, graphics, screen, settings,
 * translations and assets. OnAwake clears memory, fixes timing, starts global helpers and the
 * licence check, then either hands over to the startup handler or queues a delayed chain ending in
 * OnDelayedAwake. Suspend and resume pause the static timer and broadcast events. Suspend also
 * writes the state from SaveGameState, which the base returns as null.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.Services;
using Dalvitro.Unity.TTT.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;
using Dalvitro.Unity.Assets;
using Dalvitro.Unity.TTT.Devices;

namespace Dalvitro.Unity.TTT.Scenes
{
    public class EntryPoint : Unity.EntryPoint
    {
        /// <summary>
        /// Factory handed to SL.Initialise in OnStartingUp; every SL.Get call elsewhere in this
        /// class depends on that having run.
        /// </summary>
        private readonly Func<IRegisterServices> registrations;

        /// <summary>
        /// Static, so one timer is shared by every entry point. It is created in OnAwake, and
        /// OnResume and OnSuspend skip it while it is still null.
        /// </summary>
        private static RunningTimer runningTimer;

        protected EntryPoint(Func<IRegisterServices> registrations)
        {
            this.registrations = registrations;
        }

        private static void SetFrameRateAndFixedDeltaTime()
        {
            // A fixed step of 0.01 seconds gives 100 physics updates per second, while rendering
            // targets 60 frames per second.
            Time.fixedDeltaTime = 0.01F;
            Application.targetFrameRate = 60;
        }

        protected override void OnAwake()
        {
            // Perform really early cleanup pass
            GC.Collect();
            Resources.UnloadUnusedAssets();

            Input.multiTouchEnabled = false;
            SetFrameRateAndFixedDeltaTime();

            MusicPlayer.Reset();
            RateUsScheduler.Reset();
            CareerEventProvider.Initialise();
            AdWatchProvider.Initialise(SL.Get<IRemoteConfigAdapter>());
            TickerUnity.Initialise();
            ScreenManager.Initialise();

            //IMPORTANT TO DO FIRST!!!
            runningTimer = new RunningTimer();
            SL.Get<ILicenceChecker>().BeginCheck();

            //Do not remove these as they have to be done before OnStartup is called
            Environment.LoadGuiCamera();
            Context.Input.Disable();
            Screen2.Blank();

            // When the startup handler reports that it has taken over, awake stops here: no
            // invitation subscription is made and OnDelayedAwake is not queued.
            if (SL.Get<IStartupHandler>().OnStartup())
            {
                return;
            }

            //We subscribe to deep linking messages early
            Context.Eventing.SubscribeToEvent<OnlineInvitationAccepted>(OnOnlineInvitationReceived, DisposeToken);

            // Runs as a timed chain: wait 0.05 seconds, do the second cleanup, wait another 0.05
            // seconds, then call the subclass hook. OnDelayedAwake therefore starts about 0.1
            // seconds after awake.
            Start
                .Wait(0.05f)
                .Then(() =>
                {
                    // Second cleanup pass
                    GC.Collect();
                    Resources.UnloadUnusedAssets();
                })
                .Wait(0.05f) // Without this, startup can be noticeable choppy on iPhone 5, and Android phones
                .Then(OnDelayedAwake)
                .Run();
        }

        /// <summary>
        /// Any listener can veto the invitation by setting the broadcast event's Vetoed flag.
        /// Otherwise input is locked, the subclass hook runs, the saved game is deleted and the
        /// level switches to the main menu with a MultiplayerOnlineLobbyDirectAccess set as the
        /// direct accessor.
        /// </summary>
        private void OnOnlineInvitationReceived(OnlineInvitationAccepted e)
        {
            M.Log("!! Received invitation !!");

            //Ask to veto the command
            var vetoEvent = new OnlineInvitationVetoEvent();
            Context.Eventing.BroadcastEvent(vetoEvent);

            if (vetoEvent.Vetoed)
            {
                M.Log("Invitation vetoed.");
                return;
            }

            Context.Input.Disable();

            HandleOnlineInviationReceived();

            GameState.DeleteFromDisk();

            //We need to transition
            SwitchLevel.To(Levels.MainMenu, () =>
            {
                MainMenuEntryPointBase.DirectAccessor = new MultiplayerOnlineLobbyDirectAccess();
            }, 0.3f);
        }

        protected virtual void HandleOnlineInviationReceived()
        {
        }

        protected virtual void OnDelayedAwake()
        {
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            TickerUnity.Dispose();
            runningTimer.DisposeIfNotNull();
            SL.Get<INativeBackListener>().Reset();
        }

        /// <summary>
        /// Acts only while Settings.History.InitialRun is true and then clears it. It stores the
        /// install time in UTC, copies the device language into the profile and schedules the first
        /// rate-us prompt.
        /// </summary>
        private static void OnInitialRun()
        {
            if (!Settings.History.InitialRun) return;

            Settings.History.InitialRun = false;
            Settings.History.InstallationDate = DateTime.UtcNow;
            Settings.Profile.Language = SL.Get<IDeviceProvider>().Get().Language;

            RateUsScheduler.Instance.ScheduleForLater(Config.InitialRateUsWaitPeriod);
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (runningTimer != null)
            {
                runningTimer.Resume();
            }
            Context.Eventing.BroadcastEvent(new ProcessResumedEvent());
            SL.Get<IStartupHandler>().OnResume();
        }

        /// <summary>
        /// SL.Initialise must come first because every later step reads services from it. Settings
        /// are initialised before OnInitialRun, and the translation language is set only after
        /// that, so a language just copied from the device on first run is used.
        /// </summary>
        protected override void OnStartingUp()
        {
            SL.Initialise(registrations);

            //Hook up logging
            var metaAdapter = SL.Get<IMetaAdapter>();
            var safeAreaRetriever = SL.Get<ISafeAreaRetriever>();

            M.SetLogger(
                metaAdapter.Log,
                metaAdapter.LogWarning,
                metaAdapter.LogError);

            QualitySettings.antiAliasing = Device.Current.Capabilities.AntiAliasingLevel;
            QualitySettings.anisotropicFiltering =
                Device.Current.Capabilities.ForceAnisotropicFiltering
                    ? AnisotropicFiltering.ForceEnable
                    : AnisotropicFiltering.Disable;

            //Initialise the device size
            YScreen.Initialise(Screen.width, Screen.height, Device.Current.Capabilities.DownScalesGuiGraphics, safeAreaRetriever);

            //Create settings if required and initialise to our current settings
            Data.Settings.Initialise();
            OnInitialRun();

            SL.Get<IReceiptValidationService>().Start();

            Translations.Text.SetLanguage(Settings.Profile.Language);

            AssetLocator.Initialise(SL.Get<INativeTextureLoader>(), Device.Current.Capabilities.GraphicQuality);

            Screen2.DisplayLoadingText(0, 0);
        }

        protected override void OnSuspend()
        {
            base.OnSuspend();
            if (runningTimer != null)
            {
                runningTimer.Suspend();
            }
            Context.Eventing.BroadcastEvent(new ProcessSuspendingEvent());
            GameState.WriteToDisk(SaveGameState());
        }

        protected virtual SavedGameState SaveGameState()
        {
            return null;
        }
    }
}
