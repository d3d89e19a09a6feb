/*
 * Drives one Squares event through start, save, recovery and completion. Starting and recovering
 * each build a fresh scorer from the config's bonus and medal thresholds, then get a controller
 * from the provider with the restart, quit and completion handlers wired in. Completion reports
 * the scorer through the config's callback and records the finish for the rating prompt and for
 * analytics. In a career event it also updates the best finish, records a win and shows career
 * progress.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using static Dalvitro.Unity.TTT.Models.Trophies;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
	public class SquaresEvent : TimedEvent
	{
		readonly SquaresEventConfig config;
		readonly ISquaresControllerProvider controllerProvider;
		SquaresScorer scorer;

		public SquaresEvent(
			CareerEventDetails eventDetails,
			SquaresEventConfig config,
			ISquaresControllerProvider controllerProvider,
			bool isCareerEvent
		)
			: base(eventDetails, isCareerEvent)
		{
			this.config = config;
			this.controllerProvider = controllerProvider;
		}

		public override void RecoverEvent(TimedEventGameState state)
		{
			scorer = new SquaresScorer(config.BonusPerReturn, config.BronzeThreshold, config.SilverThreshold, config.GoldThreshold);
			// RecoverScorer writes into the scorer field, so the scorer and controller are created
			// here, ahead of the base recovery.
			this.controller = controllerProvider.Get(config, scorer, metricsStore, OnRestartEvent, OnQuitEvent, OnEventComplete);
			base.RecoverEvent(state);
		}

		public override EventGameState SaveGameState()
		{
			// The scorer's state goes into a SquaresGameState, which the base and the controller
			// then fill. RecoverScorer casts back to this type, so recovering from any other state
			// type throws InvalidCastException.
			var timedState = new SquaresGameState { Scorer = scorer.SaveGameState() };
			SaveGameState(timedState);
			controller.SaveGameState(timedState);
			return new EventGameState { Timed = timedState };
		}

		protected override void OnStartEvent()
		{
			scorer = new SquaresScorer(config.BonusPerReturn, config.BronzeThreshold, config.SilverThreshold, config.GoldThreshold);
			
			this.controller = controllerProvider.Get(config, scorer, metricsStore, OnRestartEvent, OnQuitEvent, OnEventComplete);
			
			// Prepare runs before Load, and the chain is started with no input.
			Start.With(controller.Prepare)
			     .Then(controller.Load)
			     .Run(null);
		}

		protected override void OnCareerEventComplete()
		{
			base.OnCareerEventComplete();
			UpdateBestFinish(scorer.Finish);

			// Only first place counts as a win; any other finish is recorded as a loss.
			if (scorer.Finish == 1)
			{
				OnEventWon();
				Record.SquaresWon();
			}
			else
			{
				OnEventLost();
			}

			DisplayCareerProgress();
		}

		protected override void OnEventComplete()
		{
			config.ReportToGameCenter(scorer);

			// A finish of 2 or better counts as positive for the rating prompt.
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
			var timedState = (SquaresGameState)state;
			scorer.Recover(timedState.Scorer);
		}

		void DisplayCareerProgress()
		{
			var reputationEarned = AwardReputationForFinishAndBonus(
				scorer.NormalisedFinish,
				scorer.LongestRallyBonus
			);

			ShowCareerProgress(
				scorer.FinishText,
				scorer.MedalAwarded,
				false,
				WiffWaffSays.GetForSquares(scorer.MedalAwarded)
			);

			careerProgress.SetLongestRallyBonus(
				scorer.LongestRally,
				config.BonusPerReturn
			);

			careerProgress.SetReputationEarned(reputationEarned);
			((IView)careerProgress).PrepareAndDisplay(null);
		}
	}
}
