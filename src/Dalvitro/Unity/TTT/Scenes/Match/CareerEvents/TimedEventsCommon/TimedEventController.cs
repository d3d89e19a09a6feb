/*
 * Base controller for a timed event that runs its screens as chained steps. Prepare loads view
 * resources and the times-up sound. Load runs the intro through the countdown, then starts the
 * timer and play. When the timer fires, play is paused and the times-up screen is shown. Pause
 * shows a pause screen, and resume either begins or continues play through resumeAction. Derived
 * classes must assign view, playController and the times-up controller, and can hook in through
 * the virtual On methods.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon
{
    using System;
    using Audio;
    using Chains;
    using static Data.Settings;
    using DTO;
    using Extensions;
    using Interfaces.Ui;
    using TTT.Models.Domain;
    using Services;
    using TTT.Widgets;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.Extensions;

    public abstract class TimedEventController : IDisposable
    {
        private readonly MemoryCleaner memoryCleaner;

        protected readonly Action requestContinue;
        private readonly Action requestQuit;
        private readonly Action requestRestart;
        /// <summary>
        /// Guards Dispose, so a second call returns without releasing anything again.
        /// </summary>
        private bool disposed;
        private IPause pauseScreen;
        protected TimedEventPlayController playController;

        /// <summary>
        /// Starts as ResumeWhenGameNotYetBegun and is switched to ResumeWhenGameHasBegun the first
        /// time play begins. So a pause during the intro or countdown still leads to Begin rather
        /// than Resume.
        /// </summary>
        private Action resumeAction;
        protected ITimesUp timesUpController;
        protected ISoundEffect timesUpEffect;
        protected TimedEventView view;

        protected TimedEventController(
            Action requestRestart,
            Action requestQuit,
            Action requestContinue)
        {
            this.requestRestart = requestRestart;
            this.requestQuit = requestQuit;
            this.requestContinue = requestContinue;
            memoryCleaner = new MemoryCleaner("TimedEventController");
            resumeAction = ResumeWhenGameNotYetBegun;
        }

        public void Dispose()
        {
            if (disposed) {
                return;
            }

            disposed = true;

            // Derived cleanup runs first, while the view, controllers and effects it may use are
            // still alive.
            OnDispose();
            timesUpEffect.DisposeIfNotNull();
            memoryCleaner.DisposeIfNotNull();
            playController.DisposeIfNotNull();
            view.DisposeIfNotNull();
            pauseScreen.DisposeIfNotNull();
            timesUpController.DisposeIfNotNull();
        }

        public void Load(Action onComplete)
        {
            // Input is enabled before the countdown. Play begins, and the resume path switches to
            // the has-begun variant, only after the countdown step. The privacy step calls its
            // continuation directly when the policy was already agreed.
            Start
                .With(view.PrepareScreen)
                .Then(ShowPrivacyPolicyDialog)
                .Then(oc => view.DisplayEventDescriptionIfRequired(oc))
                .Then(OnEventDescriptionDisplayed)
                .Then(view.AnimateInCamera)
                .Then(view.DisplayScreenWidgets)
                .Then(Context.Input.Enable)
                .Call(playController.PreCountdown)
                .Then(view.StartCountdown)
                .Then(() =>
                {
                    memoryCleaner.FullCleanIn(0.5f);
                    view.StartTimer();
                    playController.Begin();
                    OnBegin();
                    resumeAction = ResumeWhenGameHasBegun;
                })
                .Run();
        }

        public void Prepare(Action onComplete)
        {
            // timesUpEffect is created here and played in OnTimerFired, so Prepare must run before
            // the timer can fire.
            timesUpEffect = Audio.Sfx.Effects.TimesUpClaxon();
            Start
                .With(view.LoadResources)
                .Wait(0.1f)
                .Then(onComplete)
                .Run();
        }

        public void RecoverEnvironment(TimedEventViewGameState state)
        {
            view.LoadResources();
            view.Recover(state);
        }

        public void RecoverToTimesUp(TimesUpViewModelGameState state)
        {
            // Restores directly to the times-up screen. A second, separate chain below fades
            // Screen2 in and then shows the privacy dialog if it is needed.
            timesUpController = SL.Get<IScreenFactory>().TimesUp.TimesUpInCareerForRecovery(state, requestContinue, OnRestart, OnQuit);
            Start
                .With(timesUpController.Prepare)
                .Wait(0.1f)
                .Then(() => Fade.GoModal(0, 0, 0.6f, null))
                .Then(timesUpController.Display)
                .Then(Context.Input.Enable)
                .Run();
            Start
                .Wait(0.2f)
                .Then(Screen2.FadeIn)
                .Then(ShowPrivacyPolicyDialog)
                .Run();
        }

        public void SaveGameState(TimedEventGameState state)
        {
            state.View = view.SaveGameState();
            // Saved as null while no times-up controller has been created.
            state.TimesUp = timesUpController == null ? null : timesUpController.SaveGameState();
        }

        private static void ShowPrivacyPolicyDialog(Action onContinue)
        {
            if (History.AgreedToPrivacyPolicy) {
                onContinue();
            }
            else {
                SL.Get<IScreenFactory>().CreatePrivacyPolicy(onContinue).PrepareAndDisplay();
            }
        }

        protected virtual void OnBegin()
        {
        }

        protected virtual void OnEventDescriptionDisplayed()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected void OnPauseRequested()
        {
            // Input is disabled before the timer, the subclass hook and play are paused. It is
            // enabled again only after the pause screen is prepared and the Join step with
            // view.Pause completes.
            Context.Input.Disable();

            view.PauseTimer();
            OnPause();
            playController.Pause();
            pauseScreen = SL.Get<IScreenFactory>().CreatePauseForMiniGame(true, new Player1(), OnQuit, OnRestart, OnResume);
            Start
                .With(pauseScreen.Prepare)
                .Join(new Action<Action>(pauseScreen.Display), view.Pause)
                .Then(Context.Input.Enable)
                .Run();
        }

        protected abstract void CreateTimesUpController();

        protected abstract void OnDispose();

        protected void OnQuit()
        {
            Context.Input.Disable();
            requestQuit();
        }

        protected void OnRestart()
        {
            Context.Input.Disable();
            requestRestart();
        }

        protected virtual void OnResumeWhenGameHasBegun()
        {
        }

        /// <summary>
        /// Input goes off, and statistics and the claxon happen at once. Then play pauses, the
        /// times-up screen is prepared, the screen fades and the view is cleared before that screen
        /// shows and input returns. CreateTimesUpController must assign timesUpController, because
        /// the chain reads it right after.
        /// </summary>
        protected virtual void OnTimerFired()
        {
            Context.Input.Disable();
            TrackEndOfEventStatistics();
            timesUpEffect.Play();

            CreateTimesUpController();
            Start
                .With(playController.Pause)
                .Wait(0.1f)
                .Then(timesUpController.Prepare)
                .Wait(0.3f)
                .Then(() => Fade.GoModal(0, 0.4f, 0.6f, null))
                .Then(view.ClearScreenForTimesUp)
                .Then(timesUpController.Display)
                .Then(Context.Input.Enable)
                .Run();
        }

        private void OnResume()
        {
            Context.Input.Disable();
            // The pause screen disposes itself only in its out-animation callback. The view resume
            // chain below is run separately and ends by calling resumeAction.
            pauseScreen.AnimateOut(
                () =>
                {
                    pauseScreen.DisposeIfNotNull();
                    memoryCleaner.FullCleanIn(0.5f);
                });

            Start
                .With(view.Resume)
                .Then(Context.Input.Enable)
                .Then(resumeAction)
                .Run();
        }

        /// <summary>
        /// Visuals resume at once, but the timer and play logic wait for a fresh countdown.
        /// </summary>
        private void ResumeWhenGameHasBegun()
        {
            OnResumeWhenGameHasBegun();
            playController.ResumeVisual();
            Start
                .With(view.StartCountdown)
                .Then(() =>
                {
                    view.StartTimer();
                    playController.Resume();
                })
                .Run();
        }

        /// <summary>
        /// After the countdown, does the same start-up as the end of Load, then switches
        /// resumeAction so later resumes continue play instead of beginning it again.
        /// </summary>
        private void ResumeWhenGameNotYetBegun()
        {
            playController.ResumeVisual();
            Start
                .With(view.StartCountdown)
                .Then(() =>
                {
                    view.StartTimer();
                    playController.Begin();
                    OnBegin();
                    resumeAction = ResumeWhenGameHasBegun;
                })
                .Run();
        }

        protected abstract void TrackEndOfEventStatistics();
    }
}
