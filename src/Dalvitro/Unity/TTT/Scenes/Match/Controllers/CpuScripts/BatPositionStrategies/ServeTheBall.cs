/*
 * Puts the bat at the ball's x, at height 3.5, and 0.05 past the ball in z toward the side
 * EndMultiplier points to. Unlike the other strategies, z here is the ball's signed z, not its
 * Abs.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.BatPositionStrategies
{
    public class ServeTheBall : BatMovementStrategy
    {
        public override Vector3 CalculateTargetBatPosition(CalculateTargetBatPositionParams p)
        {
            var x = p.BallPos.x;
            var y = 3.5f;
            var z = p.BallPos.z + (0.05f * p.EndMultiplier);

            return new Vector3(x, y, z);
        }
    }
}
