/*
 * A short-game return pattern that keeps the ball near the net for a random number of shots. It
 * drags the opponent-return estimate to a fixed z, and it refuses break-outs while the scenario is
 * frustrated or at the net. The first shot is a stun shot when the ball is not at the net, the
 * middle shots are short returns positioned at random between minRange and maxRange, and the last
 * counted shot is a killer from the provider or a side-edge return. Power feeds both the distance
 * range and the bounce value given to each short return.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns
{
    using Shots.Returns;
    using Models;
    using Extensions;
    using UnityEngine;
using Dalvitro.Unity.Extensions;

    public class ShortGameReturnPattern : ICpuReturnPattern
    {
        private readonly float maxRange;
        private readonly float minRange;
        private readonly float power;
        private readonly int shots;
        private readonly float? topSpinPower;

        private int count;

        public ShortGameReturnPattern(float power, int minShots, int maxShots)
        {
            this.power = power;
            // The distance window is derived from power. power goes through UnitScaleToRange with
            // bounds .3 and 1 to give maxRange, and minRange sits .3 below it. Top spin reuses the
            // same power.
            maxRange = power.UnitScaleToRange(.3f, 1);
            minRange = maxRange - .3f;
            topSpinPower = power;
            // The integer Random.Range leaves out maxShots. Both constructors draw a count from
            // minShots to maxShots minus one.
            shots = Random.Range(minShots, maxShots);
        }

        public ShortGameReturnPattern(float minRange, float maxRange, int minShots, int maxShots, float power, float? topSpinPower = null)
        {
            this.minRange = minRange;
            this.maxRange = maxRange;
            this.power = power;
            this.topSpinPower = topSpinPower;
            shots = Random.Range(minShots, maxShots);
        }

        public bool IsComplete => count >= shots;

        public Vector3 AdjustEstimatedOpponentReturnPosition(Vector3 estimate)
        {
            // Unlike the patterns that pass the estimate through unchanged, every estimate here
            // goes through SetZ with the fixed value 3.4.
            return estimate.SetZ(3.4f);
        }

        public bool AllowBreakOutFor(Scenario scenario)
        {
            // The pattern blocks a break-out in either of these scenarios and allows it otherwise.
            if (scenario.Frustrated)
                return false;
            if (scenario.Net)
                return false;
            return true;
        }

        public ICpuReturnShot GetNextReturnShot(ICpuReturnShotProvider shotProvider, Scenario scenario, ICpuPlayerAttributes attributes)
        {
            ++count;
            // The order of these checks matters. The stun shot takes precedence over the killer,
            // so with shots = 1 and no net, the only shot is a stun shot. When Net is true on the
            // first call, the count check runs next and then the close-to-net shot.
            if (count == 1 && !scenario.Net)
                return GetStunShot();
            if (count == shots)
                return ReturnKiller(shotProvider, scenario);
            if (scenario.Net)
                return GetCloseToNetShot(scenario);
            return GetShot();
        }

        public override string ToString()
        {
            return PatternToStringFormatter.Format("Short Game", shots, power);
        }

        private ICpuReturnShot GetCloseToNetShot(Scenario scenario)
        {
            // tessaPos is drawn from Unity's float Random.Range, which includes both bounds. It is
            // passed as the ShortReturn power, while the power-derived value goes in as
            // ballBounce.
            var tessaPos = Random.Range(minRange, maxRange);
            var playerPower = power.UnitScaleToRange(.85f, .65f);

            return new ShortReturn(
                power: tessaPos,
                side: scenario.OtherSide,
                offensive: true,
                topSpinPower: null,
                ballBounce: playerPower);
        }

        private ICpuReturnShot GetShot()
        {
            var tessaPos = Random.Range(minRange, maxRange);
            var playerPower = power.UnitScaleToRange(.75f, .55f);

            return new ShortReturn(
                power: tessaPos,
                side: Sides.Any,
                offensive: false,
                topSpinPower: null,
                ballBounce: playerPower);
        }

        private ICpuReturnShot GetStunShot()
        {
            // Unlike the other short returns, the stun shot uses the stored power directly as its
            // ShortReturn power, with a ballBounce derived between .7 and .35.
            var playerPower = power.UnitScaleToRange(.7f, .35f);

            return new ShortReturn(
                power: power,
                side: Sides.Any,
                offensive: false,
                topSpinPower: null,
                ballBounce: playerPower);
        }

        private ICpuReturnShot ReturnKiller(ICpuReturnShotProvider shotProvider, Scenario scenario)
        {
            // A roll above .65 means about one time in three the provider's killer shot is used.
            // Otherwise the pattern returns a SideEdgeReturn to the scenario's other side with the
            // stored power and top spin and a fixed 3.
            if (Random.Range(0f, 1f) > .65f)
                return shotProvider.GetKillerShot();

            return new SideEdgeReturn(power, scenario.OtherSide, true, topSpinPower, 3f);
        }
    }
}
