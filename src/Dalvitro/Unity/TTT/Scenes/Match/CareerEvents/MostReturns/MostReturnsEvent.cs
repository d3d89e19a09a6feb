/*
 * Wraps a most-returns match as a timed event for career or training. Starting or recovering
 * creates a fresh scorer, seeded with the stored personal best and the config thresholds, and a
 * controller that shares that scorer. Saving puts a snapshot of the scorer into a
 * MostReturnsGameState, which base and controller code also fill. On completion, the scorer's
 * finish decides the rating prompts, analytics, won or lost status and the reputation shown after
 * an ad placement.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.DTO;
using static Dalvitro.Unity.TTT.Models.Trophies;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns
{
    public class MostReturnsEvent : TimedEvent
    {
        private readonly MostReturnsEventConfig config;
        private MostReturnsScorer scorer;

        public MostReturnsEvent(CareerEventDetails eventDetails, MostReturnsEventConfig config, bool isCareerEvent)
            : base(eventDetails, isCareerEvent)
        {
            this.config = config;
        }

        public override void RecoverEvent(TimedEventGameState state)
        {
            // The scorer and controller are rebuilt before the base recovery. RecoverScorer casts
            // the state and writes into scorer, so an instance must already exist.
            scorer = new MostReturnsScorer(metricsStore.LoadAscendingIntegerPersonalBest(),
                config.BonusPerReturn, config.BronzeThreshold, config.SilverThreshold, config.GoldThreshold);

            controller = new MostReturnsController(config, scorer, metricsStore,
                OnRestartEvent, OnQuitEvent, OnEventComplete);

            base.RecoverEvent(state);
        }

        public override EventGameState SaveGameState()
        {
            // The scorer snapshot goes in first, and then the base overload and the controller add
            // their own data to the same state object.
            var timedState = new MostReturnsGameState {Scorer = scorer.SaveGameState()};

            SaveGameState(timedState);
            controller.SaveGameState(timedState);

            return new EventGameState {Timed = timedState};
        }

        protected override void OnStartEvent()
        {
            scorer = new MostReturnsScorer(metricsStore.LoadAscendingIntegerPersonalBest(),
                config.BonusPerReturn, config.BronzeThreshold, config.SilverThreshold, config.GoldThreshold);

            controller = new MostReturnsController(config, scorer, metricsStore,
                OnRestartEvent, OnQuitEvent, OnEventComplete);

            // The controller's Prepare is chained to run before its Load.
            Start.With(controller.Prepare)
                .Then(controller.Load)
                .Run();
        }

        protected override void OnCareerEventComplete()
        {
            base.OnCareerEventComplete();

            UpdateBestFinish(scorer.Finish);

            // Only gold (Finish 1) counts as a win. Silver, bronze and no medal, where Finish
            // stays at Int32.MaxValue, all go to OnEventLost.
            if (scorer.Finish == 1)
            {
                base.OnEventWon();
                Record.TrainingEventWon();
            }
            else
            {
                OnEventLost();
            }

            // DisplayCareerProgress is handed to the ad placement rather than called directly
            // here.
            remoteConfigAdvertBridge.ShowAdForPlacement(AdPlacement, DisplayCareerProgress);
        }

        protected override void OnEventComplete()
        {
            config.ReportToGameCenter.Invoke(scorer);

            // Gold and silver count as positive finishes. Bronze (3) and no medal (Int32.MaxValue)
            // count as negative.
            if (scorer.Finish <= 2)
            {
                RateUsScheduler.Instance.Record.PositiveFinish();
            }
            else
            {
                RateUsScheduler.Instance.Record.NegativeFinish();
            }

            analytics.EventCompleted(EventResultHelp.ToAnalyticResult(scorer.MedalAwarded));
            base.OnEventComplete();
        }

        protected override void RecoverScorer(TimedEventGameState state)
        {
            // The cast throws InvalidCastException if the state is not a MostReturnsGameState.
            var mrState = (MostReturnsGameState) state;
            scorer.Recover(mrState.Scorer);
        }

        private void DisplayCareerProgress()
        {
            // Reputation combines the normalised finish (0 with no medal, 0.25 for bronze, up to 1
            // for gold) with ReturnsBonus, which is Returns times BonusPerReturn.
            var reputationEarned = AwardReputationForFinishAndBonus(scorer.NormalisedFinish, scorer.ReturnsBonus);

            ShowCareerProgress(scorer.FinishText, scorer.MedalAwarded, false,
                WiffWaffSays.GetForMostReturns(scorer.MedalAwarded));

            careerProgress.SetReturnsBonus(scorer.Returns, config.BonusPerReturn);
            careerProgress.SetReputationEarned(reputationEarned);
            careerProgress.PrepareAndDisplay(null);
        }
    }
}
