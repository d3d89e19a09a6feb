/*
 * Picks a CPU bat target that keeps the bat one unit to the side of the ball, on the side the ball
 * is heading in x, at a depth half a unit beyond the ball's Abs z.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.BatPositionStrategies
{
    public class AvoidTheBall : BatMovementStrategy
    {
        public override Vector3 CalculateTargetBatPosition(CalculateTargetBatPositionParams p)
        {
            var constraints = CpuBatConstraints.AvoidTheBallConstraints;
            var minZ = constraints.MinZ;
            var maxZ = constraints.MaxZ;
            float x;

            // For a ball moving toward +x, a bat past ball x − 1 goes to ball x + 1. For example,
            // with ball x at 0, a bat at 0.5 targets 1, and a bat at −2 keeps its x. A zero x
            // velocity takes the other branch.
            if (p.BallVelocity.x > 0)
            {
                if (p.BatPos.x > p.BallPos.x - 1)
                {
                    x = p.BallPos.x + 1;
                }
                else
                {
                    x = p.BatPos.x;
                }
            }
            else
            {
                if (p.BatPos.x < p.BallPos.x + 1)
                {
                    x = p.BallPos.x - 1;
                }
                else
                {
                    x = p.BatPos.x;
                }
            }

            var z = p.BallPos.z.Abs() + 0.5f;

            // Depth goes through Collar with the avoid-the-ball constraint bounds, then
            // EndMultiplier signs it for the CPU's end. Height is bat y passed through
            // Floor(2.998f).
            return new Vector3(x, p.BatPos.y.Floor(2.998f), z.Collar(minZ, maxZ) * p.EndMultiplier);
        }
    }
}
