/*
 * Runs one timed most-returns match. The constructor builds the human and CPU players, the view
 * and the game controller, and hands the game controller callbacks for faults, good returns,
 * finished points and winners. Good returns feed the shared scorer and the CPU character mutator
 * and refresh the on-screen score, while the scorer's personal-best and medal events drive
 * messages in the view. When time runs out, the stored personal best is updated and the times-up
 * screen is built. OnDispose removes the scorer subscriptions that the constructor added.
 */
using System;
using Dalvitro.Unity.Services;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.Match.Models;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns
{
    public class MostReturnsController : TimedEventController
    {
        private readonly MostReturnsCpuCharacterMutator characterMutator;
        private readonly MostReturnsEventConfig config;
        private readonly EventMetricsStore metricsStore;
        private readonly MostReturnsGameController mostReturnsController;
        private readonly MostReturnsView mostReturnsView;
        private readonly MostReturnsScorer scorer;

        /// <summary>
        /// Time added for the next winner. It starts at config.WinnerBonus and falls by 2 after
        /// each award.
        /// </summary>
        private int winnerBonus;

        public MostReturnsController(MostReturnsEventConfig config, MostReturnsScorer scorer,
            EventMetricsStore metricsStore, Action requestRestart, Action requestQuit, Action requestContinue)
            : base(requestRestart, requestQuit, requestContinue)
        {
            this.config = config;
            this.scorer = scorer;
            this.metricsStore = metricsStore;

            characterMutator = config.CharacterMutator;

            var humanPlayer = HumanPlayer.FromSettings();
            var cpuPlayer = characterMutator.CreatePlayer();

            humanPlayer.MatchData = new PlayerMatchData(Ends.Near, 1);
            cpuPlayer.MatchData = new PlayerMatchData(Ends.Far, 2);

            var eventViewModel = TimedEventViewModel.CreateForMostReturns(config);

            // The same instances go into the inherited view and playController fields and into the
            // typed fields here, so base code and these handlers share one view and one game
            // controller.
            view = mostReturnsView = new MostReturnsView(eventViewModel, OnPauseRequested, OnTimerFired);

            playController = mostReturnsController = new MostReturnsGameController(humanPlayer, cpuPlayer,
                config.HumanBatIndex, config.BallColour,
                eventViewModel.ArenaData.OutOfBoundsColliderData,
                OnFault, OnGoodReturn, OnPointComplete, OnWinner);

            // These subscriptions are removed in OnDispose. The scorer is created by the event and
            // passed in, so without the removal it would keep a reference to this view.
            scorer.NewPersonalBest += mostReturnsView.DisplayPersonalBest;
            scorer.WonBronze += mostReturnsView.DisplayBronzeMedal;
            scorer.WonSilver += mostReturnsView.DisplaySilverMedal;
            scorer.WonGold += mostReturnsView.DisplayGoldMedal;

            winnerBonus = config.WinnerBonus;
        }

        protected override void CreateTimesUpController()
        {
            // The old best is read before any save, so the times-up screen receives the previous
            // record. For example, a stored 12 and 15 returns saves 15 but passes 12.
            var personalBest = metricsStore.LoadAscendingIntegerPersonalBest();
            // A missing best counts as 0, so a first run saves only if at least one return was
            // made.
            if (scorer.Returns > (personalBest ?? 0))
            {
                metricsStore.SaveAscendingIntegerPersonalBest(scorer.Returns);
            }

            timesUpController = SL.Get<IScreenFactory>().TimesUp
                .TimesUpInCareerForMostReturns(scorer.Returns, personalBest, scorer.LongestRally, scorer.MedalAwarded,
                    new[] {config.BronzeThreshold, config.SilverThreshold, config.GoldThreshold}, config.Id,
                    requestContinue, OnRestart, OnQuit);
        }

        protected override void OnDispose()
        {
            scorer.NewPersonalBest -= mostReturnsView.DisplayPersonalBest;
            scorer.WonBronze -= mostReturnsView.DisplayBronzeMedal;
            scorer.WonSilver -= mostReturnsView.DisplaySilverMedal;
            scorer.WonGold -= mostReturnsView.DisplayGoldMedal;
        }

        protected override void TrackEndOfEventStatistics()
        {
        }

        private void OnFault()
        {
            Effects.Penalty().Play();

            // Each fault delays the next serve by the configured penalty, and a winner sets the
            // delay back to 0.
            mostReturnsController.WaitBeforeServe = config.FaultPenalty;

            // A penalty of zero or less still sets the wait but shows no penalty text.
            if (config.FaultPenalty > 0)
            {
                mostReturnsView.WritePenalty(config.FaultPenalty);
            }
        }

        private void OnGoodReturn()
        {
            // The scorer, the mutator and the on-screen score are updated together on each good
            // return. The scorer may raise medal or personal-best events during this call.
            scorer.RecordReturn();
            characterMutator.RecordReturn();
            view.SetScore(scorer.Returns);
        }

        private void OnPointComplete()
        {
            // Resets only the scorer's current-rally count, so total returns keep building across
            // points.
            scorer.PointComplete();
        }

        private void OnWinner()
        {
            // Cleared even when bonuses have run out, so every winner removes any fault delay
            // before the next serve.
            mostReturnsController.WaitBeforeServe = 0;

            // Bonuses shrink by 2 per winner until they fall below 1. A starting bonus of 5 gives
            // 5, then 3, then 1, and after that winners add no time.
            if (winnerBonus < 1)
            {
                //winner bonuses end
                return;
            }

            mostReturnsView.WriteWinnerBonus(winnerBonus);
            Effects.TargetHit(true).Play();

            view.AddTime(winnerBonus);
            winnerBonus -= 2;
        }
    }
}
