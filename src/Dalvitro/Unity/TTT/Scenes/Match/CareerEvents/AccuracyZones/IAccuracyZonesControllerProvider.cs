/*
 * Builds an AccuracyZonesController from the event config, scorer and metrics store. It also takes
 * three Actions, one each for restart, quit and continue requests. ISquaresControllerProvider has
 * the same shape.
 */
using Dalvitro.Unity.TTT.Data;
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public interface IAccuracyZonesControllerProvider
    {
        AccuracyZonesController Get(AccuracyZonesEventConfig config,
                                    AccuracyZonesScorer scorer,
                                    EventMetricsStore metricsStore,
                                    Action requestRestart,
                                    Action requestQuit,
                                    Action requestContinue);
    }
}
