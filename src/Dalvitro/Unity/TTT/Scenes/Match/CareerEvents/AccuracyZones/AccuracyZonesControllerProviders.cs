/*
 * Two providers build an AccuracyZonesController from the same config, scorer, metrics store and
 * restart, quit and continue callbacks. They differ only in the four collaborators they plug in.
 * The club provider pairs the club difficulty, placement and robot panel with a hit bonus
 * controller that does nothing. The international provider uses the international set and the real
 * bonus controller, which passes a bonus to its add-time callback on streaks of zone hits.
 */
using System;
using Dalvitro.Unity.TTT.Data;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class AccuracyZonesClubControllerProvider : IAccuracyZonesControllerProvider
    {
        public AccuracyZonesController Get(AccuracyZonesEventConfig config, AccuracyZonesScorer scorer, EventMetricsStore metricsStore,
                                           Action requestRestart, Action requestQuit, Action requestContinue)
        {
            return new AccuracyZonesController(config, scorer, metricsStore, requestRestart, requestQuit, requestContinue,
                                               new ClubDifficultyController(), new NullAccuracyZonesHitBonusController(),
                                               new ClubZonePlacementController(), new AccuracyZonesClubRobotControlPanel());
        }
    }


    public class AccuracyZonesInternationalControllerProvider : IAccuracyZonesControllerProvider
    {
        public AccuracyZonesController Get(AccuracyZonesEventConfig config, AccuracyZonesScorer scorer, EventMetricsStore metricsStore,
                                           Action requestRestart, Action requestQuit, Action requestContinue)
        {
            // Passing AccuracyZonesHitBonusController here, rather than the null one, is the only
            // difference in bonus handling between the two providers.
            return new AccuracyZonesController(config, scorer, metricsStore, requestRestart, requestQuit, requestContinue,
                                               new InternationalDifficultyController(), new AccuracyZonesHitBonusController(),
                                               new InternationalZonePlacementController(),
                                               new AccuracyZonesInternationalRobotControlPanel());
        }
    }
}
