/*
 * Sets up and closes a half-table event. Starting or recovering builds a fresh scorer with the
 * stored personal best and the medal thresholds, plus a controller wired to the restart, quit and
 * completion callbacks. Saving wraps the scorer state, the common timed state and the controller
 * state in one HalfTableGameState. Completion reports results and records trophies for a first
 * place, then shows an advert whose callback displays career progress.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using static Dalvitro.Unity.TTT.Models.Trophies;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    public class HalfTableEvent : TimedEvent
    {
        private readonly HalfTableEventConfig config;
        private HalfTableScorer scorer;
        public HalfTableEvent(CareerEventDetails eventDetails, HalfTableEventConfig config, bool isCareerEvent)
            : base(eventDetails, isCareerEvent)
        {
            this.config = config;
        }
        public override void RecoverEvent(TimedEventGameState state)
        {
            var prevBest = metricsStore.LoadAscendingIntegerPersonalBest();
            scorer = new HalfTableScorer(prevBest, config.BronzeThreshold, config.SilverThreshold, config.GoldThreshold, config.FaultsBonuses);
            controller = new HalfTableController(config, scorer, metricsStore, OnRestartEvent, OnQuitEvent, OnEventComplete);
            // The scorer and controller are built before the base call, because RecoverScorer
            // dereferences scorer.
            base.RecoverEvent(state);
        }
        public override EventGameState SaveGameState()
        {
            var eventState = new HalfTableGameState { Scorer = scorer.SaveGameState() };
            // The state is filled in order: scorer state, then the common timed fields, then the
            // controller's part.
            SaveGameState(eventState);
            controller.SaveGameState(eventState);
            return new EventGameState { Timed = eventState };
        }
        protected override void OnStartEvent()
        {
            var prevBest = metricsStore.LoadAscendingIntegerPersonalBest();
            scorer = new HalfTableScorer(prevBest, config.BronzeThreshold, config.SilverThreshold, config.GoldThreshold, config.FaultsBonuses);
            controller = new HalfTableController(config, scorer, metricsStore, OnRestartEvent, OnQuitEvent, OnEventComplete);
            // Through the chain, Prepare runs before Load.
            Chains.Start.With(controller.Prepare).Then(controller.Load).Run();
        }
        protected override void OnCareerEventComplete()
        {
            base.OnCareerEventComplete();
            UpdateBestFinish(scorer.Finish);
            // Only a first place counts as a win, and every other finish goes to OnEventLost.
            if (scorer.Finish == 1)
            {
                OnEventWon();
                Record.HalfTableComplete(scorer.MaxMultiplier);
                Record.HalfTableWon();
                Record.TrainingEventWon();
            }
            else
                OnEventLost();
            // Career progress is shown through the advert callback rather than directly.
            remoteConfigAdvertBridge.ShowAdForPlacement(AdPlacement, DisplayCareerProgress);
        }
        protected override void OnEventComplete()
        {
            config.ReportToGameCenter(scorer);
            // Finishes 1 and 2 count as positive for the rating prompt, and 3 and above count as
            // negative.
            if (scorer.Finish <= 2)
                RateUsScheduler.Instance.Record.PositiveFinish();
            else
                RateUsScheduler.Instance.Record.NegativeFinish();
            analytics.EventCompleted(scorer.MedalAwarded.ToAnalyticResult());
            base.OnEventComplete();
        }
        protected override void RecoverScorer(TimedEventGameState state)
        {
            // The cast throws InvalidCastException if the saved state is another
            // TimedEventGameState subtype.
            var halfTableState = (HalfTableGameState)state;
            scorer.Recover(halfTableState.Scorer);
        }
        private void DisplayCareerProgress()
        {
            var xpGained = AwardReputationForFinishAndBonus(scorer.NormalisedFinish, scorer.FaultsBonus);
            ShowCareerProgress(scorer.FinishText, scorer.MedalAwarded, false, WiffWaffSays.GetForHalfTable(scorer.MedalAwarded));
            careerProgress.SetHalfTableFaultsBonus(scorer.Faults, scorer.FaultsBonus);
            careerProgress.SetReputationEarned(xpGained);
            // Called last, after the faults bonus and the reputation earned have been set.
            careerProgress.PrepareAndDisplay();
        }
    }
}
