/*
 * A short-long-kill pattern and its factory. It alternates short and baseline returns at a fixed
 * power to any side, and the last counted shot is the provider's killer shot. The factory stores a
 * constructor call, so each Create gets a new counter and, for min/max, a new shot count that
 * includes maxShots.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns
{
    using Shots.Returns;
    using Models;
    using Design;
    using UnityEngine;

    [PublicAPI]
    public class ShortLongKillReturnPatternFactory : ICpuReturnPatternFactory
    {
        private readonly System.Func<ICpuReturnPattern> create;

        public ShortLongKillReturnPatternFactory(float power, int shots)
        {
            create = () => new ShortLongKillReturnPattern(power, shots);
        }

        public ShortLongKillReturnPatternFactory(float power, int minShots, int maxShots)
        {
            create = () => new ShortLongKillReturnPattern(power, minShots, maxShots);
        }

        public ICpuReturnPattern Create()
        {
            return create();
        }
    }

    public class ShortLongKillReturnPattern : ICpuReturnPattern
    {
        private readonly float power;
        private readonly int shots;

        private int count;

        public ShortLongKillReturnPattern(float power, int shots)
        {
            this.power = power;
            this.shots = shots;
        }

        public ShortLongKillReturnPattern(float power, int minShots, int maxShots)
        {
            this.power = power;
            // The + 1 lets the draw reach maxShots. A range of 3 to 5 gives 3, 4 or 5 shots.
            shots = Random.Range(minShots, maxShots + 1);
        }

        public bool IsComplete => count >= shots;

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
            ++count;

            // The killer check runs first, so the last shot is never a short or baseline return.
            // Before that, odd counts give ShortReturn and even counts give BaseLineReturn. For
            // example, shots = 4 plays short, baseline, short, killer.
            if (count == shots)
                return shotProvider.GetKillerShot();

            if (count % 2 == 1)
                return new ShortReturn(power, Sides.Any, true);
            else
                return new BaseLineReturn(power, Sides.Any, true);
        }

        public override string ToString()
        {
            return PatternToStringFormatter.Format("Short Long Kill", shots, power);
        }
    }
}
