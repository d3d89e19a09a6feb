/*
 * Shared base for career and arcade event controllers. Its two protected constructors either
 * rebuild details from a saved CareerEventGameState or take fresh CareerEventDetails, and both
 * first run a private constructor that snapshots thresholds, reputation and analytics before play
 * begins. StartEvent records the start and then hands control to the subclass through
 * OnStartEvent, while the protected On* hooks forward match and event outcomes to Record and pause
 * the play-time tracker. Quit and restart open legacy dialogs whose confirmation leaves through
 * SwitchLevel with an advert. A finished event shows a career progress screen whose callback,
 * EndEvent, returns to the main menu carrying EventContext.DirectAccessor.
 */
#region Using Directives

using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.RemoteConfig;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using static Dalvitro.Unity.TTT.Models.Trophies;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Services.Adverts;
using Dalvitro.Unity.Services;

#endregion

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents {

    public abstract class CareerEventBase : ICareerEventController {
        #region Constants and Fields

        protected readonly CareerEventDetails eventDetails;
        /// <summary>
        /// Read once in the constructor for the snapshot and again in ShowCareerProgress, so
        /// comparing the two shows whether this event unlocked a new one.
        /// </summary>
        private readonly Func<int> getLastUnlockedEventId;
        protected readonly bool isCareerEvent;
        /// <summary>
        /// Captured at construction from the current settings, before any reputation is awarded, so
        /// the progress screen can compare before and after.
        /// </summary>
        protected readonly StartingDetails startingDetails;
        /// <summary>
        /// Makes Dispose run once; StartEvent sets it back to false, so a restarted controller can
        /// be disposed again.
        /// </summary>
        private bool disposed;
        protected ILegacyDialog quitDialog;
        protected ILegacyDialog restartDialog;
        /// <summary>
        /// Null until ShowCareerProgress or RecoverToCareerProgress runs; SaveGameState then stores
        /// null for it.
        /// </summary>
        protected ICareerProgress careerProgress;
        protected readonly IEventAnalytics analytics;
        protected readonly IRemoteConfigAdvertBridge remoteConfigAdvertBridge;
        protected readonly PlayTimeTracker playTimeTracker;

        #endregion

        #region Properties

        public EventName EventName { get; private set; }

        /// <summary>
        ///   Override to change placement
        /// </summary>
        protected virtual AdPlacement AdPlacement {
            get {
                return AdPlacement.CareerMatch;
            }
        }

        #endregion

        #region Public Methods and Operators

        public abstract ICareerEventIntro CreateIntro(Action onQuit);

        #endregion

        #region Methods

        /// <summary>
        /// Restore path: the private constructor runs first, so startingDetails comes from the
        /// current settings rather than the save, and EventContext.DirectAccessor is rebuilt from
        /// the DTO that SaveGameState(CareerEventGameState) wrote.
        /// </summary>
        protected CareerEventBase(
            CareerEventGameState state,
            bool isCareerEvent)
            : this(isCareerEvent) {
            eventDetails = new CareerEventDetails(state.Details);
            EventContext.DirectAccessor = MainMenuDirectAccessorDtoMapper.FromDto(state.DirectAccessor);
            SetEventNameFromEventDetailsId();
        }

        /// <summary>
        /// Fresh path; a null getLastUnlockedEventId falls back to reading
        /// Settings.Career.Events.LastUnlockedId.
        /// </summary>
        protected CareerEventBase(
            CareerEventDetails eventDetails,
            bool isCareerEvent,
            Func<int> getLastUnlockedEventId = null) : this (isCareerEvent, getLastUnlockedEventId){
            this.eventDetails = eventDetails;
            SetEventNameFromEventDetailsId();
        }

        private CareerEventBase(bool isCareerEvent, Func<int> getLastUnlockedEventId = null) {
            this.isCareerEvent = isCareerEvent;
            this.getLastUnlockedEventId = getLastUnlockedEventId ?? (() => Settings.Career.Events.LastUnlockedId);
            // Read into a local so the threshold lookup and the stored id come from the same call.
            int lastUnlocked = this.getLastUnlockedEventId();
            startingDetails = new StartingDetails(
                CareerEventProvider.GetById(lastUnlocked).Threshold,
                CareerEventProvider.NextEvent.Threshold,
                lastUnlocked,
                Settings.Career.Reputation);
            analytics = new CareerEventAnalytics(Settings.Career.Reputation, Settings.Career.BoostApplications);
            remoteConfigAdvertBridge = SL.Get<IRemoteConfigAdvertBridge>();
            playTimeTracker = new PlayTimeTracker();
        }

        protected abstract void OnDispose();
        protected abstract void OnStartEvent();

        /// <summary>
        /// Order matters: the progress screen goes first, then subclass cleanup, then analytics and
        /// the two dialogs; DisposeIfNotNull tolerates members that were never created.
        /// </summary>
        public void Dispose() {
            if (disposed) {
                return;
            }
            disposed = true;
            careerProgress.DisposeIfNotNull();
            OnDispose();
            analytics.DisposeIfNotNull();
            restartDialog.DisposeIfNotNull();
            quitDialog.DisposeIfNotNull();
        }

        /// <summary>
        /// The base returns null; subclasses that support saving override this and fill their state
        /// through the protected SaveGameState overload.
        /// </summary>
        public virtual EventGameState SaveGameState() {
            return null;
        }

        /// <summary>
        /// The subclass's OnStartEvent runs after the start is recorded and tracked, and the
        /// play-time tracker starts last.
        /// </summary>
        public void StartEvent() {
            Analytics.Track.Screen("Event: " + eventDetails.Name);
            RateUsScheduler.Instance.Record.ResetPositiveOccurrence();
            disposed = false;
            Record.EventStarted(eventDetails.Id);
            analytics.EventStarted();
            OnStartEvent();
            playTimeTracker.Start();
        }

        /// <summary>
        /// Reputation is computed by the settings entry for this event, indexed by eventDetails.Id.
        /// </summary>
        protected int AwardReputationForFinish(float normalisedFinish) {
            return Settings.Career.Events[eventDetails.Id].AwardReputationForFinish(normalisedFinish);
        }

        protected int AwardReputationForFinishAndBonus(float normalisedFinish, int bonus) {
            return Settings.Career.Events[eventDetails.Id].AwardReputationForFinishAndBonus(normalisedFinish, bonus);
        }

        protected virtual void OnCareerEventComplete() {
            Record.EventCompleted(eventDetails.Id);
        }

        protected void OnEventLost() {
            Record.EventLost();
        }

        protected virtual void OnEventWon() {
            Record.EventWon(eventDetails.Id);
        }

        /// <summary>
        /// Pauses and saves play time at the end of each match, not only at the end of the event.
        /// </summary>
        protected void OnMatchComplete() {
            Record.MatchComplete();
            playTimeTracker.PauseAndSave();
        }

        protected void OnMatchWon(
            Models.MatchPlay.IScoreCard scoreCard,
            MatchDetails matchDetails) {
            Record.MatchWon(scoreCard, matchDetails);
        }

        /// <summary>
        /// Play time is paused before the dialog opens; isCareerEvent picks the career or arcade
        /// variant, and both call OnQuitYes on confirmation.
        /// </summary>
        protected void OnQuitEvent() {
            playTimeTracker.PauseAndSave();
            RateUsScheduler.Instance.Record.ResetPositiveOccurrence();
            ITempWidgetFactory temp = SL.Resolver.Get<IScreenFactory>().TempWidgets;
            quitDialog = isCareerEvent
                ? temp.CreateCareerQuitLegacyDialog(OnQuitYes)
                : temp.CreateArcadeQuitLegacyDialog(OnQuitYes);
            quitDialog.PrepareAndDisplay();
        }

        /// <summary>
        /// Always uses the career restart dialog; confirming calls OnRestartYes, which reloads the
        /// match level.
        /// </summary>
        protected void OnRestartEvent() {
            playTimeTracker.PauseAndSave();
            RateUsScheduler.Instance.Record.ResetPositiveOccurrence();
            restartDialog = SL.Resolver.Get<IScreenFactory>().TempWidgets
                .CreateCareerEventRestartLegacyDialog(false, OnRestartYes);
            restartDialog.PrepareAndDisplay();
        }

        /// <summary>
        /// Rebuilds the progress screen from the saved view model and trophy ids, makes the fade
        /// modal, then after 0.2 seconds fades Screen2 in and shows the privacy policy dialog if it
        /// has not been agreed to.
        /// </summary>
        protected void RecoverToCareerProgress(CareerProgressGameState state) {
            careerProgress = SL.Get<IScreenFactory>().CreateRecoverCareerProgress(
                state.ViewModel, state.TrophyIds, EndEvent);
            TTT.Widgets.Fade.GoModal();
            careerProgress.PrepareAndDisplay();
            Chains.Start
                .Wait(0.2f)
                .Then(TTT.Widgets.Screen2.FadeIn)
                .Then(ShowPrivacyPolicyDialog)
                .Run();
        }

        protected void SaveGameState(CareerEventGameState state) {
            state.CareerProgress = careerProgress == null ? null : careerProgress.SaveState();
            state.Details = eventDetails.SaveGameState();
            state.DirectAccessor = MainMenuDirectAccessorDtoMapper.ToDto(EventContext.DirectAccessor);
        }

        /// <summary>
        /// The unlocked flag is true when the last unlocked id now exceeds the snapshot, e.g. 3 at
        /// construction and 4 now gives true; EndEvent is passed as the screen's exit callback.
        /// </summary>
        protected void ShowCareerProgress(string finish, Medal medal, bool requiresFade, string prosOpinion = "") {
            careerProgress = SL.Get<IScreenFactory>().CreateCareerProgress(startingDetails,
                finish,
                medal,
                requiresFade,
                Display.GetForEventAndClear(),
                getLastUnlockedEventId() > startingDetails.LastUnlockedEventId,
                prosOpinion,
                EndEvent);
       }

        protected void UpdateBestFinish(int finish) {
            Settings.Career.Events[eventDetails.Id].BestFinish = finish;
        }

        /// <summary>
        /// Input is disabled and the direct accessor is handed to the main menu entry point before
        /// the level switch; unlike quit and restart, no advert is shown here.
        /// </summary>
        private void EndEvent() {
            Context.Input.Disable();
            MainMenuEntryPointBase.DirectAccessor = EventContext.DirectAccessor;
            SwitchLevel.To(Levels.MainMenu);
        }

        private void OnQuitYes() {
            Context.Input.Disable();
            Sfx.Effects.Yes().Play();
            analytics.EventQuit();
            MainMenuEntryPointBase.DirectAccessor = EventContext.DirectAccessor;
            // The callback passed to the level switch disposes the quit dialog.
            SwitchLevel.WithAdTo(Levels.MainMenu, remoteConfigAdvertBridge, AdPlacement, () => quitDialog.DisposeIfNotNull());
        }

        private void OnRestartYes() {
            Context.Input.Disable();
            Sfx.Effects.Yes().Play();
            SwitchLevel.WithAdTo(Levels.Match, remoteConfigAdvertBridge, AdPlacement, () => restartDialog.DisposeIfNotNull());
        }

        /// <summary>
        /// Event ids are offset by one against the enum, so id 0 maps to enum value 1; an undefined
        /// value only logs an error and leaves EventName unchanged.
        /// </summary>
        private void SetEventNameFromEventDetailsId() {
            var eventId = eventDetails.Id + 1;
            if (Enum.IsDefined(typeof(EventName), eventId)) {
                EventName = (EventName)eventId;
            } else {
                M.LogError(string.Format("{0} is not defined in the EventName enum!", eventId));
            }
        }

        /// <summary>
        /// Already agreed: continues at once; otherwise the privacy policy screen receives
        /// onContinue.
        /// </summary>
        private static void ShowPrivacyPolicyDialog(Action onContinue = null) {
            if (Settings.History.AgreedToPrivacyPolicy) {
                onContinue?.Invoke();
            } else {
                IScreenFactory screenFactory = SL.Get<IScreenFactory>();
                screenFactory.CreatePrivacyPolicy(onContinue).PrepareAndDisplay();
            }
        }
        #endregion
    }
}
