/*
 * Two counted return patterns, cross court and down the line, each with a factory. Both factories
 * store a constructor call in a delegate, so each Create builds a fresh pattern with its own
 * counter. With the min/max constructors, each new pattern draws its own shot count. A pattern
 * counts the shots it has handed out and reports IsComplete once that count reaches the target.
 * Each shot uses the fixed power and optional top spin, and takes its offensive flag from the
 * CPU's Aggression attribute at the moment the shot is made.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns
{
    using Shots.Returns;
    using Models;
    using UnityEngine;

    public class CrossCourtReturnPatternFactory : ICpuReturnPatternFactory
    {
        /// <summary>
        /// The delegate defers construction to Create, so no two callers share a counter. Because
        /// the min/max variant constructs inside the delegate, the random shot count is drawn again
        /// on every Create.
        /// </summary>
        private readonly System.Func<ICpuReturnPattern> create;
        public CrossCourtReturnPatternFactory(
            float power,
            int shots,
            float? topSpinPower = null)
        {
            create = () => new CrossCourtReturnPattern(power, shots, topSpinPower);
        }

        public CrossCourtReturnPatternFactory(
            float power,
            int minShots, int maxShots,
            float? topSpinPower = null)
        {
            create = () => new CrossCourtReturnPattern(power, minShots, maxShots, topSpinPower);
        }

        public ICpuReturnPattern Create()
        {
            return create();
        }
    }

    public class CrossCourtReturnPattern : ICpuReturnPattern
    {
        private readonly float power;
        private readonly float? topSpinPower;
        private readonly int shots;

        private int count;

        public CrossCourtReturnPattern(
            float power,
            int shots,
            float? topSpinPower = null)
        {
            this.power = power;
            this.shots = shots;
            this.topSpinPower = topSpinPower;
        }

        public CrossCourtReturnPattern(
            float power,
            int minShots, int maxShots,
            float? topSpinPower = null)
        {
            this.power = power;
            this.topSpinPower = topSpinPower;
            // Unity's integer Random.Range leaves out its upper bound. With minShots 2 and
            // maxShots 5, the pattern runs for 2, 3 or 4 shots.
            shots = Random.Range(minShots, maxShots);
        }

        /// <summary>
        /// The value is derived from count, so it becomes true on the call that returns the last
        /// shot. With a target of zero or less, it is true before any shot.
        /// </summary>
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
            // The second MirrorReturn argument is always true here. Only power and topSpinPower
            // vary by configuration.
            return new MirrorReturn(
                power,
                true,
                topSpinPower)
            {
                Offensive = attributes.Aggression.RandomBoolFromUnitScale(),
            };
        }

        public override string ToString()
        {
            return PatternToStringFormatter.Format("Cross Court", shots, power);
        }
    }

    public class DownTheLineReturnPatternFactory : ICpuReturnPatternFactory
    {
        private readonly System.Func<ICpuReturnPattern> create;
        public DownTheLineReturnPatternFactory(
            float power,
            int shots,
            float? topSpinPower = null)
        {
            create = () => new DownTheLineReturnPattern(power, shots, topSpinPower);
        }

        public DownTheLineReturnPatternFactory(
            float power,
            int minShots, int maxShots,
            float? topSpinPower = null)
        {
            create = () => new DownTheLineReturnPattern(power, minShots, maxShots, topSpinPower);
        }

        public ICpuReturnPattern Create()
        {
            return create();
        }
    }

    public class DownTheLineReturnPattern : ICpuReturnPattern
    {
        private readonly float power;
        private readonly int shots;
        private readonly float? topSpinPower;

        private int count;

        public DownTheLineReturnPattern(
            float power,
            int shots,
            float? topSpinPower = null)
        {
            this.power = power;
            this.shots = shots;
            this.topSpinPower = topSpinPower;
        }

        public DownTheLineReturnPattern(
            float power,
            int minShots, int maxShots,
            float? topSpinPower = null)
        {
            this.power = power;
            this.topSpinPower = topSpinPower;
            // As in the cross-court pattern, the upper bound is left out. For example, a range of
            // 1 to 3 gives 1 or 2 shots.
            shots = Random.Range(minShots, maxShots);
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

            // Here the aggression-based bool is passed as the second constructor argument, not set
            // through an Offensive initializer. It is drawn again on every shot.
            return new DownTheLineReturn(
                power,
                attributes.Aggression.RandomBoolFromUnitScale(),
                topSpinPower);
        }

        public override string ToString()
        {
            return PatternToStringFormatter.Format("Down the Line", shots, power);
        }
    }
}
