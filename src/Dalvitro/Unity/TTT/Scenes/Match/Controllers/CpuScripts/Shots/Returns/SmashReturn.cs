/*
 * A spinless CPU return whose speed and target depth both follow the ball's depth ratio, z over 6,
 * after Collar with 0 and 1. Power sets the top speed through UnitScaleToRange(25, 45), and
 * OnGetSpeed scales between a third of that and all of it. For example, ball z 3 gives a ratio of
 * 0.5 for both speed and depth.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns
{
    public class SmashReturn : CpuReturnShotBase
    {
        private readonly float speed;

        public SmashReturn(float power, Sides side = Sides.Any) : base("Smash", power, side)
        {
            speed = power.UnitScaleToRange(25, 45);
        }

        protected override float OnGetSpeed(Scenario scenario)
        {
            var ballDepth = (scenario.BallPos.z / 6).Collar(0, 1).UnitScaleToRange(speed / 3, speed);

            return ballDepth;
        }

        protected override IBallSpinner OnGetSpin(Scenario scenario, Vector3 targetPos)
        {
            return new NullBallSpinner();
        }

        protected override Vector3 OnGetTargetPosition(Scenario scenario)
        {
            var ballDepth = (scenario.BallPos.z / 6).Collar(0, 1).UnitScaleToRange(Z0 + 2f, Z1);

            // Negating EndMultiplier puts the target at the end opposite the sign of
            // EndMultiplier. The height of 2.498 is fixed and x is random within the shot's side.
            return new Vector3(GetRandomX(), 2.498f, ballDepth * -scenario.EndMultiplier);
        }
    }
}
