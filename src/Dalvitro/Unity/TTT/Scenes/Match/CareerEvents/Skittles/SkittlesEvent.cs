/*
 * Hosts the skittles career event. It builds a scorer from the stored personal best and the config
 * thresholds, together with a SkittlesController, either on a fresh start or when recovering saved
 * state. Saving gathers scorer, base and controller state into one timed game state. On completion
 * it reports the score, records a positive or negative finish for rating prompts and logs the
 * medal. In career mode it also decides win or loss and shows progress after an ad.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Models;
using static Dalvitro.Unity.TTT.Models.Trophies;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles
{
    public class SkittlesEvent : TimedEvent
    {
        readonly SkittlesEventConfig config;
        SkittlesScorer scorer;

        public SkittlesEvent(CareerEventDetails eventDetails, SkittlesEventConfig config, bool isCareerEvent) :
            base(eventDetails, isCareerEvent)
        {
            this.config = config;
        }

        public override void RecoverEvent(TimedEventGameState state)
        {
            scorer = new SkittlesScorer(metricsStore.LoadAscendingIntegerPersonalBest(), config.BonusPerBallHit, config.BronzeThreshold,
                config.SilverThreshold, config.GoldThreshold);
            controller = new SkittlesController(config, scorer, metricsStore, OnRestartEvent, OnQuitEvent, OnEventComplete);
            // Scorer and controller are built first because RecoverScorer writes into this scorer.
            base.RecoverEvent(state);
        }

        public override EventGameState SaveGameState()
        {
            var gameState = new SkittlesGameState {Scorer = scorer.SaveGameState()};
            SaveGameState(gameState);
            controller.SaveGameState(gameState);
            return new EventGameState {Timed = gameState};
        }

        protected override void OnStartEvent()
        {
            scorer = new SkittlesScorer(metricsStore.LoadAscendingIntegerPersonalBest(), config.BonusPerBallHit, config.BronzeThreshold,
                config.SilverThreshold, config.GoldThreshold);
            controller = new SkittlesController(config, scorer, metricsStore, OnRestartEvent, OnQuitEvent, OnEventComplete);
            // The chain runs Prepare and then Load, in that order.
            Start
                .With(controller.Prepare)
                .Then(controller.Load)
                .Run();
        }

        protected override void OnCareerEventComplete()
        {
            base.OnCareerEventComplete();

            UpdateBestFinish(scorer.Finish);
            // Finish is 1 only with gold, so bronze, silver and no medal (int.MaxValue) all count
            // as a loss.
            if (scorer.Finish == 1)
            {
                OnEventWon();
                Record.SkittlesWon();
            }
            else
                OnEventLost();

            // Career progress is shown from the ad placement's callback.
            remoteConfigAdvertBridge.ShowAdForPlacement(AdPlacement, DisplayCareerProgress);
        }

        protected override void OnEventComplete()
        {
            config.ReportToGameCenter(scorer);

            // Gold or silver (Finish 1 or 2) counts as positive, and bronze (3) or no medal as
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
            var gameState = (SkittlesGameState) state;
            scorer.Recover(gameState.Scorer);
        }

        void DisplayCareerProgress()
        {
            // Reputation combines the normalised finish, from 0.25 for bronze up to 1.0 for gold,
            // with the balls-hit bonus.
            var reputationEarned = AwardReputationForFinishAndBonus(scorer.NormalisedFinish,
                scorer.BallsHitsBonus);
            ShowCareerProgress(scorer.FinishText, scorer.MedalAwarded, false, WiffWaffSays.GetForSkittles(scorer.MedalAwarded));
            careerProgress.SetBallsHitBonus(scorer.BallsHit, config.BonusPerBallHit);
            careerProgress.SetReputationEarned(reputationEarned);
            careerProgress.PrepareAndDisplay();
        }
    }
}
