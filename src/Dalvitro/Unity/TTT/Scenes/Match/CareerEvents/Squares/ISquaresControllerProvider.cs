/*
 * Builds a SquaresController from config, scorer and metrics store, plus restart, quit and
 * continue Actions. This is the same shape as the accuracy zones provider.
 */
using Dalvitro.Unity.TTT.Data;
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
    public interface ISquaresControllerProvider
    {
        SquaresController Get(SquaresEventConfig config,
                              SquaresScorer scorer,
                              EventMetricsStore metricsStore,
                              Action requestRestart,
                              Action requestQuit,
                              Action requestContinue);
    }
}
