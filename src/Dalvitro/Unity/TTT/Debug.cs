/*
 * Groups development logging hooks for human and CPU play as nested static classes of a partial
 * Debug class. Every method body here is empty, so calls have no effect at run time. Within
 * Dalvitro.Unity.TTT, the name Debug resolves to this class ahead of UnityEngine.Debug imported by
 * a using directive.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Models;

namespace Dalvitro.Unity.TTT
{
    #region Temporary monitoring area

    /// <summary>
    /// Useful things used during development, often for testing and calibration or measurement.
    /// </summary>
    public static partial class Debug
    {
        #region Human

        /// <summary>
        /// Hooks for values measured from the human player's bat: displacement, speed, height-speed
        /// multiplier and net adjustment, plus free text.
        /// </summary>
        public static class Human
        {
            public static void Initialise()
            {
            }

            public static void Dispose()
            {
            }

            public static void LogDisplacement(float v)
            {
            }

            public static void LogHeightSpeedMultiplier(float v)
            {
            }

            public static void LogNetAdjust(int v)
            {
            }

            public static void LogSpeed(float v)
            {
            }

            public static void LogTemp(string s)
            {
            }

            public static void Start()
            {
            }

            public static void End()
            {
            }
        }

        #endregion

        #region Cpu

        /// <summary>
        /// Hooks for the CPU opponent's return pattern, scenario and shot.
        /// </summary>
        public static class Cpu
        {
            public static void Initialise()
            {
            }

            public static void Dispose()
            {
            }

            public static void LogPattern(ICpuReturnPattern pattern)
            {
            }

            public static void LogScenario(Scenario scenario)
            {
            }

            public static void LogShot(ICpuShot shot)
            {
            }
        }

        #endregion
    }

    #endregion
}
