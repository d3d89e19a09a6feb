/*
 * Places the bat beyond the ball's target position, set back along the ball's horizontal heading
 * by a distance that grows with speed, at a fixed height of 3.5.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.BatPositionStrategies
{
    public class PositionYourselfReadyToHit : BatMovementStrategy
    {
        public override Vector3 CalculateTargetBatPosition(CalculateTargetBatPositionParams p)
        {
            var minX = p.MinX;
            var maxX = p.MaxX;
            var maxZ = p.MaxZ;
            var endMultiplier = p.EndMultiplier;
            var ballVelZ = p.BallVelocity.z;

            // This also returns early on zero z velocity, which would otherwise divide by zero in
            // the angle.
            if (ballVelZ * endMultiplier <= 0) return p.BatPos;

            var tan = Mathf.Atan(p.BallVelocity.x / ballVelZ);
            // Horizontal speed over 30 is the unit input for UnitScaleToRange(1, 8), so a speed of
            // 30 gives an input of 1. The depth then goes through Collar with 3.5 and MaxZ.
            var h = (p.BallVelocity.SetY(0).magnitude / 30).UnitScaleToRange(1, 8);
            var dX = Mathf.Sin(tan) * h;
            var dZ = Mathf.Cos(tan) * h;
            var x = (p.BallTargetPos.x + (dX * endMultiplier)).Collar(minX, maxX);
            var z = (p.BallTargetPos.z.Abs() + dZ).Collar(3.5f, maxZ) * endMultiplier;

            return new Vector3(x, 3.5f, z);
        }
    }
}
