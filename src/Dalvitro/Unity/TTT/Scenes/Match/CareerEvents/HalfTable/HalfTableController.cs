/*
 * Runs one timed half-table session. It builds the view and the play controller, routes fault,
 * miss and hit callbacks from play into the scorer and the score display, and forwards scorer
 * events for multiplier changes, personal bests and medals. Pause and resume reach MatchContext
 * and the timer together. When time runs out it halts play, stores a new personal best and hands
 * the final figures to the times-up screen.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    public class HalfTableController : TimedEventController
    {
        private readonly HalfTableEventConfig config;
        private readonly HalfTablePlayController halfTablePlayController;
        private readonly EventMetricsStore metricsStore;
        private readonly HalfTableScorer scorer;
        private readonly ReusableTimer timer;
        public HalfTableController(HalfTableEventConfig config, HalfTableScorer scorer, EventMetricsStore metricsStore,
            Action requestRestart, Action requestQuit, Action requestContinue)
            : base(requestRestart, requestQuit, requestContinue)
        {
            this.config = config;
            this.scorer = scorer;
            this.metricsStore = metricsStore;
            view = new HalfTableView(TimedEventViewModel.CreateForHalfTable(config), OnPauseRequested, OnTimerFired);
            // The same instance goes to the base playController field and to the typed field,
            // which is used for SetMultiplier, Pause and EventDescriptionDisplayed.
            playController = halfTablePlayController = new HalfTablePlayController(config, OnFault, scorer.RecordMiss, OnSmallHit, OnMediumHit,
                OnLargeHit);
            timer = new ReusableTimer();
            // These five subscriptions are removed one for one in OnDispose, so adding one here
            // needs a matching removal there.
            scorer.MultiplierChanged += halfTablePlayController.SetMultiplier;
            scorer.NewPersonalBest += view.DisplayPersonalBest;
            scorer.WonBronze += view.DisplayBronzeMedal;
            scorer.WonSilver += view.DisplaySilverMedal;
            scorer.WonGold += view.DisplayGoldMedal;
            MatchContext.Reset();
        }
        protected override void CreateTimesUpController()
        {
            var prevBest = metricsStore.LoadAscendingIntegerPersonalBest();
            // A missing best counts as 0, so a first score is saved only when it is above 0. The
            // prevBest passed on below is the value from before saving.
            if (scorer.Score > prevBest.GetValueOrDefault())
                metricsStore.SaveAscendingIntegerPersonalBest(scorer.Score);
            timesUpController = SL.Get<IScreenFactory>().TimesUp.TimesUpInCareerForHalfTable(scorer.Score, prevBest, scorer.ContiguousHits,
                scorer.Faults, scorer.MedalAwarded, new[]
                {config.BronzeThreshold, config.SilverThreshold, config.GoldThreshold}, config.Id, requestContinue, OnRestart, OnQuit);
        }
        protected override void OnDispose()
        {
            scorer.MultiplierChanged -= halfTablePlayController.SetMultiplier;
            scorer.NewPersonalBest -= view.DisplayPersonalBest;
            scorer.WonBronze -= view.DisplayBronzeMedal;
            scorer.WonSilver -= view.DisplaySilverMedal;
            scorer.WonGold -= view.DisplayGoldMedal;
            timer.DisposeIfNotNull();
        }
        protected override void OnEventDescriptionDisplayed()
        {
            base.OnEventDescriptionDisplayed();
            halfTablePlayController.EventDescriptionDisplayed();
        }
        protected override void OnPause()
        {
            base.OnPause();
            MatchContext.Pause();
            timer.Pause();
        }
        protected override void OnResumeWhenGameHasBegun()
        {
            base.OnResumeWhenGameHasBegun();
            MatchContext.Resume();
            timer.Resume();
        }
        protected override void OnTimerFired()
        {
            // The timer and play are halted before the base handling runs.
            timer.Stop();
            halfTablePlayController.Pause();
            base.OnTimerFired();
        }
        protected override void TrackEndOfEventStatistics()
        {
        }
        private void OnFault()
        {
            scorer.RecordFault();
            view.WriteMessage(TempTranslationsProvider.Get("CareerEventInGame.Fault"));
        }
        private void OnHit()
        {
            // Each hit handler records into the scorer first, so the score shown already includes
            // that hit. Misses go straight to scorer.RecordMiss and leave the display as it is.
            view.SetScore(scorer.Score);
        }
        private void OnLargeHit()
        {
            scorer.RecordLargeHit();
            OnHit();
        }
        private void OnMediumHit()
        {
            scorer.RecordMediumHit();
            OnHit();
        }
        private void OnSmallHit()
        {
            scorer.RecordSmallHit();
            OnHit();
        }
    }
}
