/*
 * A switch-and-kill pattern that chooses one side at random when it is built. It plays the
 * provider's offensive shots to that side, then fires the provider's killer shot to the other side
 * on the last counted call. The factory stores a constructor call, so each Create picks a new side
 * and, for min/max, a new shot count that includes maxShots.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns
{
    using Shots.Returns;
    using Models;
    using Design;
    using UnityEngine;

    [PublicAPI]
    public class SameSideSwitchAndKillReturnPatternFactory : ICpuReturnPatternFactory
    {
        private readonly System.Func<ICpuReturnPattern> create;

        public SameSideSwitchAndKillReturnPatternFactory(int shots)
        {
            create = () => new SameSideSwitchAndKillReturnPattern(shots);
        }

        public SameSideSwitchAndKillReturnPatternFactory(int minShots, int maxShots)
        {
            create = () => new SameSideSwitchAndKillReturnPattern(minShots, maxShots);
        }

        public ICpuReturnPattern Create()
        {
            return create();
        }
    }

    public class SameSideSwitchAndKillReturnPattern : ICpuReturnPattern
    {
        private readonly Sides killerSide;
        private readonly int shots;
        private readonly Sides side;

        private int count;

        public SameSideSwitchAndKillReturnPattern(int shots) : this()
        {
            this.shots = shots;
        }

        public SameSideSwitchAndKillReturnPattern(int minShots, int maxShots) : this()
        {
            shots = Random.Range(minShots, maxShots + 1);
        }

        /// <summary>
        /// Both public constructors chain to this one, so the side and killer side are set before
        /// the shot count is assigned. Random.Range(0, 2) yields 0 or 1, giving an even Left/Right
        /// pick, and killerSide is always the other one.
        /// </summary>
        private SameSideSwitchAndKillReturnPattern()
        {
            side = Random.Range(0, 2) == 0 ? Sides.Left : Sides.Right;
            killerSide = side == Sides.Left ? Sides.Right : Sides.Left;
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
            // IsComplete is set only on the call where the count equals shots exactly, together
            // with the killer shot. With shots = 2, call one returns an offensive shot to the
            // chosen side and call two returns the killer shot to the opposite side.
            if (++count == shots)
            {
                IsComplete = true;
                return GetKillerShot(shotProvider);
            }

            return GetShot(shotProvider);
        }

        public override string ToString()
        {
            return PatternToStringFormatter.Format("Same Side S+K", shots);
        }

        private ICpuReturnShot GetKillerShot(ICpuReturnShotProvider shotProvider)
        {
            var shot = shotProvider.GetKillerShot();
            shot.Side = killerSide;
            return shot;
        }

        private ICpuReturnShot GetShot(ICpuReturnShotProvider shotProvider)
        {
            var shot = shotProvider.GetOffensiveShot();
            shot.Side = side;
            return shot;
        }
    }
}
