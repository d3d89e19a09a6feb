/*
 * Runs one skittles round. It creates the view, the robot control panel, the levels of pins and
 * the robot play controller, and routes their callbacks. Each tipped pin updates the scorer, the
 * score on screen and a contact sound. A cleared level waits 0.7 seconds, moves on to the next
 * level and raises the robot difficulty from that level's index. Bat contacts count as balls hit.
 * Pause, resume and the end of the time limit are passed to the levels and the level-change timer,
 * and at time up the personal best is saved before the result screen is built.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Audio;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles
{
    public class SkittlesController : TimedEventController
    {
        readonly SkittlesEventConfig config;
        readonly DifficultyController difficultyController;
        readonly LevelsAndPinController levelsAndPinController;
        readonly EventMetricsStore metricsStore;
        readonly SkittlesRobotControlPanel robotControlPanel;
        readonly SkittlesScorer scorer;
        readonly ISoundEffect soundEffect;
        readonly ReusableTimer timer;

        public SkittlesController(SkittlesEventConfig config, SkittlesScorer scorer,
            EventMetricsStore metricsStore, Action requestRestart, Action requestQuit,
            Action requestContinue) :
            base(requestRestart, requestQuit, requestContinue)
        {
            this.config = config;
            this.scorer = scorer;
            this.metricsStore = metricsStore;
            // The view reports pause requests and the expiry of the event clock back to this
            // controller.
            view = new SkittlesView(TimedEventViewModel.CreateForSkittles(config),
                OnPauseRequested, OnTimerFired);
            robotControlPanel = new SkittlesRobotControlPanel();
            levelsAndPinController = new LevelsAndPinController(config.StartAtLevel,
                OnPinTipped, OnLevelComplete);
            // Pins are read through a lambda, so target adjustment always sees the level currently
            // in play, even after NextLevel.
            var shotAndSpinnerProvider = HumanShotAndSpinnerProvider.CreateForSkittles(new SkittlesTargetPositionAdjuster(() => levelsAndPinController.CurrentPins));
            playController =
                new TimedEventRobotController(robotControlPanel, OnBallHitTable,
                    OnBatHitBall, OnBallHitEnvironment, config.HumanBatIndex, shotAndSpinnerProvider);

            // Only schedules the delay between levels; the event time limit reaches this
            // controller through the view.
            timer = new ReusableTimer();
            difficultyController = new DifficultyController();

            // Scorer milestones go straight to the view, and these handlers are removed in
            // OnDispose.
            scorer.NewPersonalBest += view.DisplayPersonalBest;
            scorer.WonBronze += view.DisplayBronzeMedal;
            scorer.WonSilver += view.DisplaySilverMedal;
            scorer.WonGold += view.DisplayGoldMedal;
            soundEffect = Sfx.Effects.SkittleContact();
        }

        protected override void CreateTimesUpController()
        {
            // Loaded before saving, so the result screen gets the previous best; a missing best
            // counts as 0, so a first score of 0 is not stored.
            var personalBest = metricsStore.LoadAscendingIntegerPersonalBest();
            if (scorer.Tipped > (personalBest ?? 0))
                metricsStore.SaveAscendingIntegerPersonalBest(scorer.Tipped);
            timesUpController = SL.Get<IScreenFactory>().TimesUp.TimesUpInCareerForSkittles(
                scorer.Tipped, personalBest, scorer.BallsHit,
                scorer.MedalAwarded, new[] {config.BronzeThreshold, config.SilverThreshold, config.GoldThreshold}, requestContinue, config.Id,
                OnRestart, OnQuit);
        }

        protected override void OnBegin()
        {
            base.OnBegin();
            levelsAndPinController.Begin();
        }

        protected override void OnDispose()
        {
            scorer.NewPersonalBest -= view.DisplayPersonalBest;
            scorer.WonBronze -= view.DisplayBronzeMedal;
            scorer.WonSilver -= view.DisplaySilverMedal;
            scorer.WonGold -= view.DisplayGoldMedal;

            levelsAndPinController.DisposeIfNotNull();
            timer.DisposeIfNotNull();
            soundEffect.DisposeIfNotNull();
        }

        protected override void OnPause()
        {
            base.OnPause();
            levelsAndPinController.Pause();
            timer.Pause();
        }

        protected override void OnResumeWhenGameHasBegun()
        {
            base.OnResumeWhenGameHasBegun();
            levelsAndPinController.Resume();
            timer.Resume();
        }

        protected override void OnTimerFired()
        {
            // Stops any pending level change and freezes the pins so nothing scores after time is
            // up, then lets the base end the round.
            timer.Stop();
            levelsAndPinController.Pause();
            base.OnTimerFired();
        }

        /// <summary>
        /// No statistics are tracked when a skittles round ends.
        /// </summary>
        protected override void TrackEndOfEventStatistics()
        {
        }

        void OnBallHitEnvironment(IBall ball)
        {
        }

        void OnBallHitTable(IBall ball)
        {
        }

        void OnBatHitBall(IBall ball)
        {
            scorer.RecordBallHit();
        }

        void OnLevelComplete()
        {
            // The level index returned here wraps with the levels, but DifficultyController keeps
            // the highest difficulty reached.
            timer.Start(0.7f, () =>
            {
                var level = levelsAndPinController.NextLevel();
                var difficulty = difficultyController.SetLevel(level);
                robotControlPanel.UpdateDifficulty(difficulty);
            });
        }

        void OnPinTipped()
        {
            scorer.RecordPinTipped();
            view.SetScore(scorer.Tipped);
            soundEffect.Play();
        }
    }
}
