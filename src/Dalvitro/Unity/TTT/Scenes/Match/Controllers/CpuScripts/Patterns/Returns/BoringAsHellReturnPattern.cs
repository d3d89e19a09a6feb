/*
 * A fixed-length return pattern whose factory hands out a new pattern holding its own shot
 * counter. Each call to GetNextReturnShot returns a plain BoringAsHellReturn, whatever the
 * provider, scenario or attributes are, until the counter reaches the configured number of shots.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns
{
    using Shots.Returns;
    using Models;
    using UnityEngine;

    public class BoringAsHellReturnPatternFactory : ICpuReturnPatternFactory
    {
        private readonly int shots;

        public BoringAsHellReturnPatternFactory(int shots)
        {
            this.shots = shots;
        }

        public ICpuReturnPattern Create()
        {
            return new BoringAsHellReturnPattern(shots);
        }
    }

    public class BoringAsHellReturnPattern : ICpuReturnPattern
    {
        private readonly int shots;

        private int count;

        public BoringAsHellReturnPattern(int shots)
        {
            this.shots = shots;
        }

        public bool IsComplete { get; private set; }

        public Vector3 AdjustEstimatedOpponentReturnPosition(Vector3 estimate)
        {
            return estimate;
        }

        public bool AllowBreakOutFor(Scenario scenario)
        {
            return true;
        }

        public ICpuReturnShot GetNextReturnShot(ICpuReturnShotProvider shotProvider, Scenario scenario, ICpuPlayerAttributes attributes)
        {
            // The pattern completes on the call that hands out its last shot. With shots = 3, the
            // third call raises count to 3 and sets IsComplete, and that call still returns a
            // shot. With shots of 0 or less, the first call completes the pattern.
            if (++count >= shots)
                IsComplete = true;
            return new BoringAsHellReturn();
        }

        public override string ToString()
        {
            return PatternToStringFormatter.Format("Boring as Hell", shots);
        }
    }
}
