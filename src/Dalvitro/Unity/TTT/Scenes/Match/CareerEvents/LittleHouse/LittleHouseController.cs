/*
 * Runs one timed session of the little house event. The play controller reports faults, timeouts,
 * houses won, bonuses and penalties through callbacks, and the controller turns each into scorer
 * records, timer changes or a new scenario. While the controller lives, the scorer's medal and
 * personal-best events are forwarded to the view. A nested tracker counts misses per scenario. On
 * the second miss of a scenario that needs it, the tracker pauses everything for an explanatory
 * dialog. At time up the personal best is saved and the times-up screen is built from the scorer.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Behaviours;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
	public class LittleHouseController : TimedEventController
	{
		readonly LittleHouseView littleHouseView;

		readonly LittleHouseEventConfig config;
		readonly LittleHouseScorer scorer;
		readonly LittleHousePlayController littleHousePlayController;

        readonly ILittleHouseScenarios scenarios;
        readonly ServiceExplanationTracker serviceExplanationTracker;
        readonly EventMetricsStore metricsStore;
        readonly bool isCareerMode;

        public LittleHouseController(LittleHouseEventConfig config, LittleHouseScorer scorer, EventMetricsStore metricsStore, ILittleHouseStrategyProvider strategyProvider,
                                     ILittleHouseScenarios scenarios, Action requestRestart, Action requestQuit, Action requestContinue, bool isCareerMode) : base(requestRestart, requestQuit, requestContinue)
		{
            this.config = config;
            this.scorer = scorer;
            this.isCareerMode = isCareerMode;

			// The view and play controller are stored both in the base fields and in typed fields.
			// Base logic and the little-house-only calls such as FlashScreen and ShowScenario
			// therefore reach the same objects.
			view = littleHouseView = new LittleHouseView(TimedEventViewModel.CreateForLittleHouse(config), OnPauseRequested, OnTimerFired);
            playController = littleHousePlayController = new LittleHousePlayController(config.HumanBatIndex, strategyProvider, config.BallColour, OnFault, OnTimeout, OnHouseWon, OnBonus, OnPenalty);
            // These handlers are added here and removed in OnDispose. The scorer is created by the
            // event and passed in, so leaving them attached would keep it calling into this view.
            scorer.NewPersonalBest += view.DisplayPersonalBest;
            scorer.WonBronze += view.DisplayBronzeMedal;
            scorer.WonSilver += view.DisplaySilverMedal;
			scorer.WonGold += view.DisplayGoldMedal;
            MatchContext.Reset();

            this.metricsStore = metricsStore;

            this.scenarios = scenarios;

			// The intro shows scenarios.Current, so the caller must position the scenarios before
			// constructing this controller. The tracker starts on that same scenario.
			littleHousePlayController.ShowScenarioForIntro(scenarios.Current);
            serviceExplanationTracker = new ServiceExplanationTracker(ShowExplanatoryDialog, scenarios.Current);
        }

        protected override void CreateTimesUpController()
        {
            // A missing best counts as 0, so a first run with 0 houses saves nothing. For example,
            // a best of 5 and 7 houses won saves 7.
            var previousBest = metricsStore.LoadAscendingIntegerPersonalBest();
            if (scorer.HousesWon > (previousBest ?? 0))
            {
                metricsStore.SaveAscendingIntegerPersonalBest(scorer.HousesWon);
            }
            // previousBest is the value loaded before the save above, so the screen gets the old
            // best to compare with, not the new one.
            timesUpController = SL.Get<IScreenFactory>().TimesUp.TimesUpInCareerForLittleHouse(scorer.HousesWon, previousBest, scorer.ContiguousHits, scorer.MedalAwarded, new[] { config.BronzeThreshold, config.SilverThreshold, config.GoldThreshold }, config.Id, requestContinue, OnRestart, OnQuit);
        }

		protected override void OnBegin()
		{
			base.OnBegin();

			littleHouseView.EnsureCameraIsInCorrectPosition();
		}

        protected override void OnDispose()
		{
            scorer.NewPersonalBest -= view.DisplayPersonalBest;
			scorer.WonBronze -= view.DisplayBronzeMedal;
			scorer.WonSilver -= view.DisplaySilverMedal;
			scorer.WonGold -= view.DisplayGoldMedal;
		}

		protected override void OnPause()
		{
			base.OnPause();
			MatchContext.Pause();
		}

        protected override void OnResumeWhenGameHasBegun()
        {
            base.OnResumeWhenGameHasBegun();
            MatchContext.Resume();
        }

        protected override void OnTimerFired()
        {
            // Play is paused before the base handling runs, so the rally is frozen when the timer
            // ends.
            playController.Pause(null);
            base.OnTimerFired();
        }

        protected override void TrackEndOfEventStatistics()
        {
            //nothing to do!
        }

		void OnBonus(int bonus)
		{
            view.AddTime(bonus);
		}

		void OnFault()
		{
			scorer.RecordMiss();
            serviceExplanationTracker.Fault();
		}

		void OnHouseWon()
		{
            // Order matters here. The house is recorded and the score shown first. Then the next
            // scenario is fetched and given to the tracker, which resets its miss count, before
            // the play controller shows it.
            scorer.RecordHouseWon();
            view.SetScore(scorer.HousesWon);
            littleHouseView.FlashScreen();
            var scenario = scenarios.GetNext();
            serviceExplanationTracker.SetCurrentScenario(scenario);
			littleHousePlayController.ShowScenario(scenario);
		}

		void OnPenalty(int penalty)
		{
            // The penalty arrives as a positive amount (the strategy passes 2) and is negated
            // here, so the timer loses that time.
            view.AddTime(-penalty);
		}

		void OnTimeout()
		{
			scorer.RecordMiss();
            serviceExplanationTracker.TimeOut();
		}

        /// <summary>
        /// The tracker calls this. It pauses the match context, play and the timer before opening
        /// the dialog. The dialog's close callback undoes each of these, resuming the visuals
        /// before play itself.
        /// </summary>
        void ShowExplanatoryDialog()
        {
            Context.Input.Disable();
            OnPause();
            playController.Pause(null);
            view.PauseTimer();
            littleHouseView.ShowExplanatoryDialog(() => {
                OnResumeWhenGameHasBegun();
                playController.ResumeVisual();
                playController.Resume();
                view.ResumeTimer();
            });
        }

        /// <summary>
        /// Counts misses within the current scenario, treating faults and timeouts alike. The count
        /// resets whenever a new scenario is set.
        /// </summary>
        class ServiceExplanationTracker
        {
            readonly Action explanationRequired;
            LittleHouseScenario currentScenario;
            int failCount;

            public ServiceExplanationTracker(Action explanationRequired, LittleHouseScenario currentScenario)
            {
                this.explanationRequired = explanationRequired;
                this.currentScenario = currentScenario;
            }

            public void Fault()
            {
                RecordFail();
            }
            public void SetCurrentScenario(LittleHouseScenario value)
            {
                failCount = 0;
                currentScenario = value;
            }
            public void TimeOut()
            {
                RecordFail();
            }

            void RecordFail()
            {
                // Only a count of exactly 2 gets past this check. The first miss returns, the
                // second may request the explanation, and the third and later return. A non-null
                // scenario that requires explanation is also needed, so the dialog appears at most
                // once per scenario.
                if (++failCount != 2)
                {
                    return;
                }
                if (currentScenario == null)
                {
                    return;
                }
                if (!currentScenario.RequiresExplanation)
                {
                    return;
                }
                explanationRequired();
            }
        }
    }

}
