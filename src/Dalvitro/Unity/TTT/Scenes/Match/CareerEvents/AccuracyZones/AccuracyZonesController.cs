/*
 * Runs the live play of an accuracy-zones timed event. Ball contacts come from the robot play
 * controller and the zone placement controller, and they are fed into a ZoneHitTracker, which
 * decides whether each shot counts as a valid zone hit or a miss. A valid hit updates the scorer,
 * the on-screen score, the difficulty, the zone placement, the robot panel, the hit bonus and the
 * sound. A miss updates only the scorer, the bonus and the sound. The scorer's medal and
 * personal-best events are hooked to the view in the constructor and unhooked in OnDispose, so
 * those two places must stay in step.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class AccuracyZonesController : TimedEventController
    {
        private readonly AccuracyZonesEventConfig config;
        private readonly EventMetricsStore metricsStore;
        private readonly AccuracyZonesScorer scorer;
        private readonly ZonePlacementController placementController;

        private readonly AccuracyZonesView accuracyZonesView;
        private readonly AccuracyZonesSoundEffects soundEffects;

        private readonly AccuracyZonesRobotControlPanel robotControlPanel;
        private readonly IDifficultyController difficultyController;
        private readonly IAccuracyZonesHitBonusController hitBonusController;
        private readonly ZoneHitTracker zoneHitTracker;


        public AccuracyZonesController(
          AccuracyZonesEventConfig config,
          AccuracyZonesScorer scorer,
          EventMetricsStore metricsStore,
          Action requestRestart,
          Action requestQuit,
          Action requestContinue,
          IDifficultyController difficultyController,
          IAccuracyZonesHitBonusController hitBonusController,
          ZonePlacementController placementController,
          AccuracyZonesRobotControlPanel robotControlPanel
        ) : base(requestRestart, requestQuit, requestContinue)
        {
            // The same view is stored in the base class's view field and in a typed field, so that
            // members specific to this event, such as SetScore and AddTime, can be called without
            // a cast.
            view = accuracyZonesView = new AccuracyZonesView(TimedEventViewModel.CreateForAccuracyZones(config), OnPauseRequested, OnTimerFired);

            this.config = config;
            this.scorer = scorer;
            this.metricsStore = metricsStore;
            this.difficultyController = difficultyController;
            this.robotControlPanel = robotControlPanel;
            // The value returned by Configure is what gets stored, and from then on the placement
            // controller reports zone contacts back through OnBallHitZone.
            this.placementController = placementController.Configure(OnBallHitZone);
            // Hit bonuses reach the view in two ways: as extra time on the timer and as bonus
            // text.
            this.hitBonusController = hitBonusController.Configure(accuracyZonesView.AddTime, accuracyZonesView.WriteBonus);


            // The zone target is passed as a delegate rather than a fixed value, so it is read
            // whenever a shot needs it and follows whichever zone is currently shown.
            var shotAndSpinnerProvider = HumanShotAndSpinnerProvider.CreateForAccuracyZones(0.4f, placementController.GetZoneTarget);

            // Table and environment contacts both go to the tracker as bad contacts, while bat
            // contacts go to it through OnBatHitBall.
            playController = new TimedEventRobotController(robotControlPanel, OnBallHitTable, OnBatHitBall, OnBallHitEnvironment, config.HumanBatIndex, shotAndSpinnerProvider);

            // The tracker's two outcomes are a valid zone hit, which carries the hit position, and
            // a miss.
            zoneHitTracker = new ZoneHitTracker(OnBallHitZoneValidly, OnBallMissed);

            soundEffects = new AccuracyZonesSoundEffects();

            // Every handler added here is removed in OnDispose, so any new subscription also needs
            // a matching removal there.
            scorer.NewPersonalBest += accuracyZonesView.DisplayPersonalBest;
            scorer.WonBronze += accuracyZonesView.DisplayBronzeMedal;
            scorer.WonSilver += accuracyZonesView.DisplaySilverMedal;
            scorer.WonGold += accuracyZonesView.DisplayGoldMedal;
        }


        /// <summary>
        /// The stored best is read before any save, and that earlier value is the one handed to the
        /// times-up screen. With no stored best (null), GetValueOrDefault gives 0, so any positive
        /// hit count is saved. For example, a stored best of 12 and 15 hits saves 15 but passes 12
        /// to the screen.
        /// </summary>
        protected override void CreateTimesUpController()
        {
            // Determine the current best before these results are applied.
            int? personalBest = metricsStore.LoadAscendingIntegerPersonalBest();
            if (scorer.Hits > personalBest.GetValueOrDefault())
            {
                metricsStore.SaveAscendingIntegerPersonalBest(scorer.Hits);
            }
            IScreenFactory screenFactory = SL.Get<IScreenFactory>();
            ITimesUpFactory timesUp = screenFactory.TimesUp;
            // The medal thresholds are passed in bronze, silver, gold order.
            timesUpController = timesUp.TimesUpInCareerForAccuracyZones(scorer.Hits, personalBest, scorer.ContiguousHits, scorer.MedalAwarded, new[] {config.BronzeThreshold, config.SilverThreshold, config.GoldThreshold}, config.Id,
                requestContinue, OnRestart, OnQuit);
        }


        /// <summary>
        /// Zones are first shown at the current difficulty only after the base begin logic has run.
        /// </summary>
        protected override void OnBegin()
        {
            base.OnBegin();
            int difficulty = difficultyController.Difficulty;
            placementController.ShowFor(difficulty);
        }

        protected override void OnDispose()
        {
            soundEffects.DisposeIfNotNull();

            scorer.NewPersonalBest -= accuracyZonesView.DisplayPersonalBest;
            scorer.WonBronze -= accuracyZonesView.DisplayBronzeMedal;
            scorer.WonSilver -= accuracyZonesView.DisplaySilverMedal;
            scorer.WonGold -= accuracyZonesView.DisplayGoldMedal;

            placementController.DisposeIfNotNull();
        }


        /// <summary>
        /// No end-of-event statistics are tracked for this event.
        /// </summary>
        protected override void TrackEndOfEventStatistics() {}


        /// <summary>
        /// Hitting the environment counts as a bad contact for the current shot, the same as
        /// hitting the table.
        /// </summary>
        private void OnBallHitEnvironment(IBall ball)
        {
            zoneHitTracker.BallHitSomethingBad(ball);
        }


        private void OnBallHitTable(IBall ball)
        {
            zoneHitTracker.BallHitSomethingBad(ball);
        }


        /// <summary>
        /// A contact with a zone is not scored here; the tracker decides whether it counts.
        /// </summary>
        private void OnBallHitZone(IBall ball)
        {
            zoneHitTracker.ZoneHitByBall(ball);
        }


        /// <summary>
        /// The scorer is updated before SetScore so that the view shows the new count. The
        /// difficulty controller returns the new level, and that same level is used to reposition
        /// the zones and to update the robot panel.
        /// </summary>
        private void OnBallHitZoneValidly(Vector3 position)
        {
            scorer.RecordZoneHit();
            accuracyZonesView.SetScore(scorer.Hits);

            int difficulty = difficultyController.RecordZoneHit();
            placementController.ShowFor(difficulty);
            robotControlPanel.UpdateDifficulty(difficulty);
            hitBonusController.RecordZoneHit(position);

            soundEffects.PlayHit();
        }


        /// <summary>
        /// A miss changes the scorer, the hit bonus and the sound, but leaves the difficulty and
        /// the zone placement unchanged.
        /// </summary>
        private void OnBallMissed()
        {
            scorer.RecordMiss();
            hitBonusController.RecordMiss();
            soundEffects.PlayMiss();
        }


        private void OnBatHitBall(IBall ball)
        {
            zoneHitTracker.BatHitBall(ball);
        }
    }
}
