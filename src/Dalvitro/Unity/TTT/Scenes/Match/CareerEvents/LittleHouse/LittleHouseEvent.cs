/*
 * Sets up and finishes the little house event. A fresh start or a recovery builds a scorer from
 * the stored personal best and the config thresholds, plus a controller that shares that scorer.
 * On completion, the scorer's finish becomes win or loss records, rate-us signals, analytics and
 * the career progress screen. Saving gathers the scorer, base and controller state into one
 * LittleHouseGameState.
 */
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using static Dalvitro.Unity.TTT.Models.Trophies;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Services;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
	public class LittleHouseEvent : TimedEvent
	{
		readonly LittleHouseEventConfig config;

        /// <summary>
        /// Not readonly, because it is replaced on every start and every recovery. The completion
        /// handlers and SaveGameState read it, so one of those paths must have run first.
        /// </summary>
        LittleHouseScorer scorer;

        readonly ILittleHouseStrategyProvider strategyProvider;
        readonly ILittleHouseScenarios scenarios;

        public LittleHouseEvent(CareerEventDetails eventDetails, LittleHouseEventConfig config, ILittleHouseStrategyProvider strategyProvider, ILittleHouseScenarios scenarios,
                                bool isCareerEvent) : base(eventDetails, isCareerEvent)
		{
			this.config = config;
            this.strategyProvider = strategyProvider;
            this.scenarios = scenarios;
        }

		public override void RecoverEvent(TimedEventGameState state)
		{
            // The scorer and controller are rebuilt before base.RecoverEvent, because
            // RecoverScorer below restores into this scorer and needs it non-null. Unlike a fresh
            // start, the scenarios are not reset here.
            scorer = new LittleHouseScorer(metricsStore.LoadAscendingIntegerPersonalBest(), config.BronzeThreshold, config.SilverThreshold, config.GoldThreshold, config.BonusPerContiguousHit);
            controller = new LittleHouseController(config, scorer, metricsStore, strategyProvider, scenarios, OnRestartEvent, OnQuitEvent, OnEventComplete, isCareerEvent);
			base.RecoverEvent(state);
		}

		public override  EventGameState SaveGameState()
		{
			var state = new LittleHouseGameState
			{
				Scorer = scorer.SaveGameState()
			};
			// One state object is filled by the scorer, then by the base event, then by the
			// controller, and is returned wrapped as the Timed part.
			SaveGameState(state);
			controller.SaveGameState(state);
            return new EventGameState { Timed = state };
		}

		protected override void OnStartEvent()
		{
            scorer = new LittleHouseScorer(metricsStore.LoadAscendingIntegerPersonalBest(), config.BronzeThreshold, config.SilverThreshold, config.GoldThreshold, config.BonusPerContiguousHit);
            // The reset comes before the controller is built, because the controller's constructor
            // shows scenarios.Current as the intro.
            scenarios.Reset();
            controller = new LittleHouseController(config, scorer, metricsStore, strategyProvider, scenarios, OnRestartEvent, OnQuitEvent, OnEventComplete, isCareerEvent);
            // Prepare is chained ahead of Load.
            Start.With(controller.Prepare)
				.Then(controller.Load)
				.Run();
		}

        protected override void OnCareerEventComplete()
        {
            base.OnCareerEventComplete();
            UpdateBestFinish(scorer.Finish);
            // Only a finish of 1 counts as a win. A finish of 2 is a loss here, yet it still
            // records a positive finish for rate-us in OnEventComplete.
            if (scorer.Finish == 1)
            {
                OnEventWon();
                Record.LittleHouseWon();
            }
            else
            {
                OnEventLost();
            }
            // The progress screen is passed as the ad callback, so it is shown once the ad
            // placement has been handled.
            remoteConfigAdvertBridge.ShowAdForPlacement(AdPlacement, DisplayCareerProgress, null);
        }

		protected override void OnEventComplete()
		{
			config.ReportToGameCenter(scorer);

            if (scorer.Finish <= 2)
            {
                RateUsScheduler.Instance.Record.PositiveFinish();
            }
            else
            {
                RateUsScheduler.Instance.Record.NegativeFinish();
            }

            analytics.EventCompleted(scorer.MedalAwarded.ToAnalyticResult());
            base.OnEventComplete();
        }

        protected override void RecoverScorer(TimedEventGameState state)
        {
            var littleHouseState = (LittleHouseGameState)state;
            scorer.Recover(littleHouseState.Scorer);
        }

        void DisplayCareerProgress()
        {
            // Reputation uses the normalised finish plus the contiguous-hit bonus. The
            // back-to-back line shows the raw hit count alongside the per-hit bonus from the
            // config.
            var reputationEarned = AwardReputationForFinishAndBonus(scorer.NormalisedFinish, scorer.ContiguousHitsBonus);
            ShowCareerProgress(scorer.FinishText, scorer.MedalAwarded, false, WiffWaffSays.GetForLittleHouse(scorer.MedalAwarded));
            careerProgress.SetBackToBackBonus(scorer.ContiguousHits, config.BonusPerContiguousHit);
			careerProgress.SetReputationEarned(reputationEarned);
            ((IView) careerProgress).PrepareAndDisplay();
        }
	}
}
