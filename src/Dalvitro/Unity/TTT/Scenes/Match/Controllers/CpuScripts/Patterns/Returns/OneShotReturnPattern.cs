/*
 * A single-shot pattern and its factory. The factory holds a shot factory and an offensive flag,
 * and each Create builds a new pattern around them. On its one call, the pattern builds a shot
 * from that shot factory, stamps it with the flag, and reports completion. A side-to-side pattern
 * factory also lives here. It uses the same delegate approach as the counted patterns, passing
 * either a fixed shot count or a min/max pair to each new pattern.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns
{
    using Shots.Returns;
    using Models;
    using Design;
    using UnityEngine;

    public class OneShotReturnPatternFactory : ICpuReturnPatternFactory
    {
        private readonly ICpuReturnShotFactory shotFactory;
        private readonly bool isOffensive;

        public OneShotReturnPatternFactory(ICpuReturnShotFactory shotFactory, bool isOffensive = true)
        {
            this.shotFactory = shotFactory;
            this.isOffensive = isOffensive;
        }

        public ICpuReturnPattern Create()
        {
            return new OneShotReturnPattern(shotFactory, isOffensive);
        }
    }

    public class OneShotReturnPattern : ICpuReturnPattern
    {
        private readonly ICpuReturnShotFactory shotFactory;
        private readonly bool isOffensive;

        public OneShotReturnPattern(ICpuReturnShotFactory shotFactory, bool isOffensive = true)
        {
            this.shotFactory = shotFactory;
            this.isOffensive = isOffensive;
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
            // Completion is flagged first, then the shot is built. The configured isOffensive
            // value overwrites whatever Offensive setting the shot factory gave the new shot, and
            // it defaults to true.
            IsComplete = true;
            var shot = shotFactory.Create();
            shot.Offensive = isOffensive;
            return shot;
        }

        public override string ToString()
        {
            return PatternToStringFormatter.Format("One Shot", 1);
        }
    }

    [PublicAPI]
    public class SideToSideReturnPatternFactory : ICpuReturnPatternFactory
    {
        /// <summary>
        /// Each Create runs the stored constructor call again, so every pattern it returns starts
        /// with its own state rather than sharing a counter.
        /// </summary>
        private readonly System.Func<ICpuReturnPattern> create;

        public SideToSideReturnPatternFactory(int shots)
        {
            create = () => new SideToSideReturnPattern(shots);
        }

        public SideToSideReturnPatternFactory(int minShots, int maxShots)
        {
            create = () => new SideToSideReturnPattern(minShots, maxShots);
        }

        public ICpuReturnPattern Create()
        {
            return create();
        }
    }
}
