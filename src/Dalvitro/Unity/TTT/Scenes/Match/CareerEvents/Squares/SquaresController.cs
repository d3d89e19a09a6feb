/*
 * Runs a Squares timed event. Each controller builds the human and CPU players, the view, the
 * bonus controller and the game controller, then turns game callbacks into sounds, messages and
 * scoring. Faults go to the scorer, the bonus controller and the CPU mutator, and the view shows
 * the fault count as the score. Medal-loss events from the scorer hide the matching medal and play
 * a sound; OnDispose removes those subscriptions. The two subclasses differ only in the mutator,
 * bonus controller and sound set they pass in, and in what they hand to the times-up screen.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
	public abstract class SquaresController : TimedEventController
	{
		protected readonly ISquaresBonusController bonusController;
		/// <summary>
		/// Receives every fault and return so it can change the CPU player, and it also creates
		/// that player in the constructor.
		/// </summary>
		readonly ISquaresCpuCharacterMutator characterMutator;
		protected readonly SquaresEventConfig config;
		protected readonly EventMetricsStore metricsStore;
		protected readonly SquaresScorer scorer;
		readonly SquaresSoundEffects soundEffects;

		protected SquaresController(
			SquaresEventConfig config,
			SquaresScorer scorer,
			EventMetricsStore metricsStore,
			Action requestRestart,
			Action requestQuit,
			Action requestContinue,
			ISquaresCpuCharacterMutator characterMutator,
			ISquaresBonusController bonusController,
			SquaresSoundEffects soundEffects
		)
			: base(requestRestart, requestQuit, requestContinue)
		{
			this.config = config;
			this.scorer = scorer;
			this.metricsStore = metricsStore;
			this.characterMutator = characterMutator;
			this.soundEffects = soundEffects;

			// The human is placed at the near end as player 1 and the CPU at the far end as player
			// 2. The CPU also gets a Squares-specific strategy for getting close enough to hit the
			// ball.
			var human = Models.HumanPlayer.FromSettings();
			var cpu = characterMutator.CreatePlayer();

			human.MatchData = new Models.PlayerMatchData(Models.Ends.Near, 1);
			cpu.MatchData = new Models.PlayerMatchData(Models.Ends.Far, 2);
			cpu.GetCloseEnoughToHitTheBallStrategyProvider = () => new SquaresGetCloseEnoughToHitTheBall();

			var viewModel = TimedEventViewModel.CreateForSquares(config);
			var squaresView = new SquaresView(viewModel, OnPauseRequested, OnTimerFired);
			// The view has to be set before the bonus controller is configured, because Configure
			// receives method groups bound to it. The field then holds whatever Configure returns,
			// not the object that was passed in.
			view = squaresView;

			this.bonusController = bonusController
				.Configure(view.AddTime,
					           squaresView.WriteBonus, squaresView.WriteWinner
				           );

			// The game controller reports faults, CPU faults, winners, returns and completed
			// points back through the handlers below.
			playController = new SquaresGameController(
				human,
				cpu,
				config.HumanBatIndex,
				config.AllowCameraRetreat,
				config.BallColour,
				viewModel.ArenaData.OutOfBoundsColliderData,
				OnFault,
				OnCpuFault,
				OnWinner,
				OnReturn,
				OnPointComplete
			);

			scorer.LostBronze += OnBronzeMedalLost;
			scorer.LostSilver += OnSilverMedalLost;
			scorer.LostGold += OnGoldMedalLost;
		}

		protected override void OnDispose()
		{
			// The unsubscriptions mirror the constructor's subscriptions, so the scorer no longer
			// calls into a disposed controller.
			soundEffects.DisposeIfNotNull();

			scorer.LostBronze -= OnBronzeMedalLost;
			scorer.LostSilver -= OnSilverMedalLost;
			scorer.LostGold -= OnGoldMedalLost;
		}

		protected override void TrackEndOfEventStatistics()
		{
		}

		void OnBronzeMedalLost()
		{
			view.HideBronzeMedal();
			Effects.MedalLost()
			       .Play(0f);
		}

		void OnCpuFault()
		{
			view.WriteMessage(TempTranslationsProvider.Get("CareerEventsSquares.MyBad"));
			soundEffects.PlayCpuFault();
		}

		/// <summary>
		/// The fault is recorded on the scorer before SetScore reads scorer.Faults, so the count
		/// shown includes this fault.
		/// </summary>
		void OnFault()
		{
			soundEffects.PlayFault();

			view.WriteMessage(TempTranslationsProvider.Get("CareerEventsSquares.Fault"));
			scorer.RecordFault();
			bonusController.RecordFault();
			characterMutator.RecordFault();
			view.SetScore(scorer.Faults);
		}

		void OnGoldMedalLost()
		{
			view.HideGoldMedal();
			Effects.MedalLost()
			       .Play(0f);
		}

		void OnPointComplete() => scorer.PointComplete();

		void OnReturn()
		{
			soundEffects.PlayReturn();
			scorer.RecordReturn();
			characterMutator.RecordReturn();
			bonusController.RecordReturn();
		}

		void OnSilverMedalLost()
		{
			view.HideSilverMedal();
			Effects.MedalLost()
			       .Play(0f);
		}

		void OnWinner()
		{
			soundEffects.PlayWinner();
			bonusController.RecordWinner();
		}

		/// <summary>
		/// Fewer faults is better here. The count is saved when there is no earlier best, or when
		/// it is strictly lower. Example: with a best of 5, a run of 3 faults saves 3, while a run
		/// of 5 saves nothing.
		/// </summary>
		protected void SavePersonalBest(int? oldPersonalBest)
		{
			var faults = scorer.Faults;
			if (oldPersonalBest == null || faults < oldPersonalBest.Value)
			{
				metricsStore.SaveDescendingIntegerPersonalBest(faults);
			}
		}
	}

	/// <summary>
	/// Uses NullSquaresBonusController, and no bonus figure is passed to this version's times-up
	/// screen.
	/// </summary>
	public class SquaresNationalController : SquaresController
	{
		public SquaresNationalController(
			SquaresEventConfig config,
			SquaresScorer scorer,
			EventMetricsStore metricsStore,
			Action requestRestart,
			Action requestQuit,
			Action requestContinue
		)
			: base(
				config,
				scorer,
				metricsStore,
				requestRestart,
				requestQuit,
				requestContinue,
				new SquaresNationalCpuCharacterMutator(),
				new NullSquaresBonusController(),
				new SquaresNationalSoundEffects()
			) { }

		protected override void CreateTimesUpController()
		{
			// The old best is read before SavePersonalBest may overwrite it, so the times-up
			// screen compares this run against the previous best rather than against itself.
			var personalBestFaults = metricsStore.LoadDescendingIntegerPersonalBest();
			SavePersonalBest(personalBestFaults);

			timesUpController = SL.Get<IScreenFactory>()
			                      .TimesUp
			                      .TimesUpInCareerForNationalSquares(
				                      scorer.Faults,
				                      personalBestFaults,
				                      scorer.LongestRally,
				                      scorer.MedalAwarded,
				                      new[]
				                      {
					                      config.BronzeThreshold,
					                      config.SilverThreshold,
					                      config.GoldThreshold
				                      },
				                      config.Id,
				                      requestContinue,
				                      OnRestart,
				                      OnQuit
			                      );
		}
	}

	public class SquaresInternationalController : SquaresController
	{
		public SquaresInternationalController(
			SquaresEventConfig config,
			SquaresScorer scorer,
			EventMetricsStore metricsStore,
			Action requestRestart,
			Action requestQuit,
			Action requestContinue
		)
			: base(
				config,
				scorer,
				metricsStore,
				requestRestart,
				requestQuit,
				requestContinue,
				new SquaresInternationalCpuCharacterMutator(),
				new SquaresBonusController(),
				new SquaresInternationalSoundEffects()
			) { }

		protected override void CreateTimesUpController()
		{
			var personalBestFaults = metricsStore.LoadDescendingIntegerPersonalBest();
			SavePersonalBest(personalBestFaults);

			// Unlike the national version, this times-up screen also gets the bonus total, passed
			// as a non-negative magnitude.
			timesUpController = SL.Get<IScreenFactory>()
			                      .TimesUp
			                      .TimesUpInCareerForInternationalSquares(
				                      scorer.Faults,
				                      personalBestFaults,
				                      scorer.LongestRally,
				                      bonusController.BonusTotal.Abs(),
				                      scorer.MedalAwarded,
				                      new[]
				                      {
					                      config.BronzeThreshold,
					                      config.SilverThreshold,
					                      config.GoldThreshold
				                      },
				                      config.Id,
				                      requestContinue,
				                      OnRestart,
				                      OnQuit
			                      );
		}
	}
}
