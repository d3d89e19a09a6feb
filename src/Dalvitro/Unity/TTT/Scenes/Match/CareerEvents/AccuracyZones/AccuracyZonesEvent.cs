/*
 * Sets up and finishes an accuracy-zones event. On a fresh start, and again on recovery, it builds
 * a new scorer seeded with the stored personal best, the per-hit contiguous bonus and the medal
 * thresholds, and gets a controller for that scorer from the provider. When the event ends it
 * reports the score, records a positive or negative finish for the rate-us scheduler and logs
 * analytics. For career events it also updates the best finish, records a win or loss, and shows
 * career progress once the advert placement calls back.
 */
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.MainMenu;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Models.Trophies;


namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class AccuracyZonesEvent : TimedEvent
    {
        private readonly AccuracyZonesEventConfig config;
        private readonly IAccuracyZonesControllerProvider controllerProvider;
        private AccuracyZonesScorer scorer;


        public AccuracyZonesEvent(CareerEventDetails eventDetails, AccuracyZonesEventConfig config, IAccuracyZonesControllerProvider controllerProvider, bool isCareerEvent)
            : base(eventDetails, isCareerEvent)
        {
            this.config = config;
            this.controllerProvider = controllerProvider;
        }


        /// <summary>
        /// The scorer and controller are built before base.RecoverEvent runs, so the base recovery
        /// has them in place. RecoverScorer below restores saved values into this new scorer.
        /// </summary>
        public override void RecoverEvent(TimedEventGameState state)
        {
            scorer = new AccuracyZonesScorer(
                metricsStore.LoadAscendingIntegerPersonalBest(),
                config.BonusPerContiguousHit,
                config.BronzeThreshold,
                config.SilverThreshold,
                config.GoldThreshold
                );

            controller = controllerProvider.Get(config, scorer, metricsStore, OnRestartEvent, OnQuitEvent, OnEventComplete);

            base.RecoverEvent(state);
        }


        /// <summary>
        /// One AccuracyZonesGameState is filled in three steps: the scorer snapshot first, then the
        /// base timed-event fields, then the controller's state. It is returned in the Timed slot.
        /// </summary>
        public override EventGameState SaveGameState()
        {
            var g = new AccuracyZonesGameState();
            g.Scorer = scorer.SaveGameState();

            SaveGameState(g);
            controller.SaveGameState(g);

            return new EventGameState { Timed = g };
        }


        protected override void OnStartEvent()
        {
            scorer = new AccuracyZonesScorer(
                metricsStore.LoadAscendingIntegerPersonalBest(),
                config.BonusPerContiguousHit,
                config.BronzeThreshold,
                config.SilverThreshold,
                config.GoldThreshold
                );

            controller = controllerProvider.Get(config, scorer, metricsStore, OnRestartEvent, OnQuitEvent, OnEventComplete);

            // Prepare runs to completion before Load starts.
            Start.With(controller.Prepare)
                 .Then(controller.Load)
                 .Run();
        }


        protected override void OnEventComplete()
        {
            config.ReportToGameCenter(scorer);

            // A finish of 1 or 2 counts as positive; 3 or worse counts as negative.
            if (scorer.Finish <= 2) RateUsScheduler.Instance.Record.PositiveFinish();
            else RateUsScheduler.Instance.Record.NegativeFinish();

            analytics.EventCompleted(scorer.MedalAwarded.ToAnalyticResult());
            base.OnEventComplete();
        }


        protected override void OnCareerEventComplete()
        {
            base.OnCareerEventComplete();

            UpdateBestFinish(scorer.Finish);

            // Only first place counts as a win, and a win is also recorded as a training event
            // won.
            if (scorer.Finish == 1)
            {
                OnEventWon();
                Record.TrainingEventWon();
            }
            else
            {
                OnEventLost();
            }

            // Career progress is shown only from the advert placement's callback.
            remoteConfigAdvertBridge.ShowAdForPlacement(AdPlacement, DisplayCareerProgress);
        }


        protected override void RecoverScorer(TimedEventGameState state)
        {
            // This cast throws InvalidCastException if the state came from a different event type.
            var s = (AccuracyZonesGameState) state;
            scorer.Recover(s.Scorer);
        }


        private void DisplayCareerProgress()
        {
            // Reputation is based on both the normalised finish and the bonus earned for
            // contiguous hits.
            int reputation = AwardReputationForFinishAndBonus(scorer.NormalisedFinish, scorer.ContiguousHitsBonus);

            ShowCareerProgress(scorer.FinishText, scorer.MedalAwarded, false, WiffWaffSays.GetForAccuracyZones(scorer.MedalAwarded));

            careerProgress.SetBackToBackBonus(scorer.ContiguousHits, config.BonusPerContiguousHit);
            careerProgress.SetReputationEarned(reputation);

            careerProgress.PrepareAndDisplay();
        }
    }
}
