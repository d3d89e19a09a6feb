/*
 * Two switch-and-kill patterns with factories. Each plays a run of repeated returns at a fixed
 * power, and the final counted shot is a killer shot from the provider whose side is set from the
 * scenario. Return-to-sender plays ReturnToSenderReturn shots and picks the killer side from the
 * ball strike position. Mirror plays MirrorReturn shots with optional top spin and picks the
 * killer side from the bounce position, using the opposite mapping. IsComplete is derived from the
 * counter, so it turns true on the same call that returns the killer shot. Each factory stores a
 * constructor call, so every Create gets a fresh counter and, for min/max, a freshly drawn count.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns
{
    using Shots.Returns;
    using Models;
    using Design;
    using UnityEngine;

    [PublicAPI]
    public class ReturnToSenderSwitchAndKillReturnPatternFactory : ICpuReturnPatternFactory
    {
        private readonly System.Func<ICpuReturnPattern> create;
        public ReturnToSenderSwitchAndKillReturnPatternFactory(
            float power,
            int shots)
        {
            create = () => new ReturnToSenderSwitchAndKillReturnPattern(power, shots);
        }

        public ReturnToSenderSwitchAndKillReturnPatternFactory(
            float power,
            int minShots, int maxShots)
        {
            create = () => new ReturnToSenderSwitchAndKillReturnPattern(power, minShots, maxShots);
        }

        public ICpuReturnPattern Create()
        {
            return create();
        }
    }

    public class ReturnToSenderSwitchAndKillReturnPattern : ICpuReturnPattern
    {
        private readonly float power;
        private readonly int shots;

        private int count;

        public ReturnToSenderSwitchAndKillReturnPattern(
            float power,
            int shots)
        {
            this.power = power;
            this.shots = shots;
        }

        public ReturnToSenderSwitchAndKillReturnPattern(
            float power,
            int minShots, int maxShots)
        {
            this.power = power;
            // The + 1 makes maxShots reachable, because Unity's integer Random.Range leaves out
            // its upper bound. A range of 2 to 4 gives 2, 3 or 4 shots.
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
            // The killer shot is chosen only when the incremented count equals shots exactly. With
            // shots = 3, calls one and two return ReturnToSenderReturn and call three returns the
            // killer shot.
            if (++count == shots)
                return GetKillerShot(shotProvider, scenario);

            return new ReturnToSenderReturn(power, true);
        }

        public override string ToString()
        {
            return PatternToStringFormatter.Format("Return to Sender S+K", shots, power);
        }

        private ICpuReturnShot GetKillerShot(ICpuReturnShotProvider shotProvider, Scenario scenario)
        {
            var shot = shotProvider.GetKillerShot();
            // The killer side depends on the sign of the strike position's x. An x of 0.4 or
            // exactly 0 gives Left, and -0.4 gives Right.
            shot.Side = scenario.BallStrikePos.x >= 0 ? Sides.Left : Sides.Right;
            return shot;
        }
    }

    [PublicAPI]
    public class MirrorSwitchAndKillReturnPatternFactory : ICpuReturnPatternFactory
    {
        private readonly System.Func<ICpuReturnPattern> create;

        public MirrorSwitchAndKillReturnPatternFactory(
            float power,
            int shots,
            float? topSpinPower = null)
        {
            create = () => new MirrorSwitchAndKillReturnPattern(power, shots, topSpinPower);
        }

        public MirrorSwitchAndKillReturnPatternFactory(
            float power,
            int minShots, int maxShots,
            float? topSpinPower = null)
        {
            create = () => new MirrorSwitchAndKillReturnPattern(power, minShots, maxShots, topSpinPower);
        }


        public ICpuReturnPattern Create()
        {
            return create();
        }
    }

    public class MirrorSwitchAndKillReturnPattern : ICpuReturnPattern
    {
        private readonly float power;
        private readonly int shots;
        private readonly float? topSpinPower;

        private int count;

        public MirrorSwitchAndKillReturnPattern(
            float power,
            int shots,
            float? topSpinPower = null)
        {
            this.power = power;
            this.shots = shots;
            this.topSpinPower = topSpinPower;
        }

        public MirrorSwitchAndKillReturnPattern(
            float power,
            int minShots, int maxShots,
            float? topSpinPower = null)
        {
            this.power = power;
            this.topSpinPower = topSpinPower;
            // Like the return-to-sender pattern, the shot count includes maxShots.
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
            // The killer shot replaces the final mirror return. Every earlier call returns a
            // MirrorReturn with the stored power and top spin.
            if (++count == shots)
                return GetKillerShot(shotProvider, scenario);

            return new MirrorReturn(power, true, topSpinPower);
        }

        private ICpuReturnShot GetKillerShot(ICpuReturnShotProvider shotProvider, Scenario scenario)
        {
            var killer = shotProvider.GetKillerShot();
            // The mapping is the reverse of the return-to-sender pattern and reads the bounce
            // position rather than the strike position. A bounce x of 0 or above gives Right, and
            // a negative x gives Left.
            killer.Side = scenario.BallBouncePos.x >= 0 ? Sides.Right : Sides.Left;
            return killer;
        }

        public override string ToString()
        {
            return PatternToStringFormatter.Format("Mirror S+K", shots, power);
        }
    }
}
