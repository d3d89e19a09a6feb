using System;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
    /// <summary>
    /// Provides the National Squares controller.
    /// </summary>
    public class SquaresNationalControllerProvider : ISquaresControllerProvider
    {
        /// <summary>
        /// Creates a National Squares controller.
        /// </summary>
        public SquaresController Get(SquaresEventConfig config, SquaresScorer scorer, EventMetricsStore metricsStore, Action requestRestart, Action requestQuit, Action requestContinue) => new SquaresNationalController(config, scorer, metricsStore, requestRestart, requestQuit, requestContinue);
    }

    /// <summary>
    /// Provides the International Squares controller.
    /// </summary>
    public class SquaresInternationalControllerProvider : ISquaresControllerProvider
    {
        /// <summary>
        /// Creates an International Squares controller.
        /// </summary>
        public SquaresController Get(SquaresEventConfig config, SquaresScorer scorer, EventMetricsStore metricsStore, Action requestRestart, Action requestQuit, Action requestContinue) => new SquaresInternationalController(config, scorer, metricsStore, requestRestart, requestQuit, requestContinue);
    }
}
