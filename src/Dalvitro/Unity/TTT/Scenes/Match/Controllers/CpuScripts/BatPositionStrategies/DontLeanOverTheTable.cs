/*
 * Sends the bat ahead of the ball along the ball's horizontal heading, at a fixed height of 3.5.
 * The depth goes through Collar with 5 and MaxZ.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.BatPositionStrategies
{
    public class DontLeanOverTheTable : BatMovementStrategy
    {
        public override Vector3 CalculateTargetBatPosition(CalculateTargetBatPositionParams p)
        {
            var minX = p.MinX;
            var maxX = p.MaxX;
            var maxZ = p.MaxZ;
            var endMultiplier = p.EndMultiplier;
            var ballVelZ = p.BallVelocity.z;

            // Like the other strategies, this checks the z velocity with the end
            // multiplier.
            if (ballVelZ * endMultiplier <= 0) return p.BatPos;

            // The guard above keeps z velocity nonzero here. Atan gives the heading's angle from
            // the z axis in (−π/2, π/2), so the cosine is positive and dZ always adds depth. For
            // example, velocity x 3 and z 4 give an angle of 0.6435, a horizontal speed of 5, h of
            // 2, dX of 1.2 and dZ of 1.6.
            var tan = Mathf.Atan(p.BallVelocity.x / ballVelZ);
            var h = p.BallVelocity.SetY(0).magnitude * 0.4f;
            var dX = Mathf.Sin(tan) * h;
            var dZ = Mathf.Cos(tan) * h;
            var x = (p.BallPos.x + (dX * endMultiplier)).Collar(minX, maxX);
            var z = (p.BallPos.z.Abs() + dZ).Collar(5f, maxZ) * endMultiplier;

            return new Vector3(x, 3.5f, z);
        }
    }
}
