/*
 * Chooses where the CPU bat should meet the ball: near the ball's current position, at the height
 * the ball will rise to, and shifted along its heading when a rising ball moves fast. Allow gates
 * the strategy on bat.IsInRange only when the ball is deep and farther from the net than the bat.
 * PreventBatEnteringTheTable applies a height floor over the table area.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.BatPositionStrategies
{
    public class GetCloseEnoughToHitTheBall : BatMovementStrategy
    {
        public override bool Allow(IBall ball, IBat bat)
        {
            // Both values are measured as the Abs of z, so the comparisons work the same at either
            // end.
            var ballDistance = ball.Z.Abs();
            var distanceDiff = bat.Z.Abs();

            // Bat is on far side of the net to the ball so get it some.
            if (ballDistance < 4.496f) return base.Allow(ball, bat);

            // 0.5 units buffer is to avoid jitter caused by ball bounce
            if (ballDistance < distanceDiff + 0.5f) return base.Allow(ball, bat);

            // Ball is coming, ensure to get ready
            if (!bat.IsInRange(ball.Z)) return false;

            return base.Allow(ball, bat);
        }

        public override Vector3 CalculateTargetBatPosition(CalculateTargetBatPositionParams p)
        {
            var minX = p.MinX;
            var maxX = p.MaxX;
            const float minZ = 0.5f;
            var maxZ = p.MaxZ;
            var endMultiplier = p.EndMultiplier;
            var ballVelZ = p.BallVelocity.z;

            // With a near-zero z velocity, the angle division below is unstable, so the bat keeps
            // its current position.
            if (ballVelZ.RoughlyEquals(0, 5)) return p.BatPos;

            // The apex becomes the target height after Collar with 1.5 and 4.5;
            // PreventBatEnteringTheTable may change it later.
            var apex = CalculateApex(p.BallVelocity, p.BallPos, p.BatPos).Collar(1.5f, 4.5f);
            var tan = Mathf.Atan(p.BallVelocity.x / ballVelZ);
            float dX = 0;
            float dZ = 0;

            // Only a rising ball shifts the target. Otherwise dX and dZ stay 0 and the bat aims at
            // the ball's own x and depth.
            if (p.BallVelocity.y > 0)
            {
                // how "heavy" the ball is, if it's moving fast it is heavy
                var ballVelSqr = p.BallVelocity.SetY(0).sqrMagnitude;
                // 1600 is 40 squared, so a horizontal speed of 40 gives a unit input of 1, and
                // slower balls give a smaller input to the 0 to 0.5 range.
                var ballReverseIntensity = (ballVelSqr / 1600).UnitScaleToRange(0, 0.5f);
                // The offset grows with the bat's current horizontal distance from the ball and
                // points along the ball's heading.
                var h = (p.BatPos - p.BallPos).SetY(0).magnitude * ballReverseIntensity;
                dX = Mathf.Sin(tan) * h;
                dZ = Mathf.Cos(tan) * h;
            }

            var x = (p.BallPos.x + (dX * endMultiplier)).Collar(minX, maxX);
            var z = (p.BallPos.z.Abs() + dZ).Collar(minZ, maxZ) * endMultiplier;

            apex = PreventBatEnteringTheTable(x, apex, z);

            return new Vector3(x, apex, z);
        }

        protected virtual float PreventBatEnteringTheTable(float x, float y, float z)
        {
            // Floor(2.898f) applies only when x is between −3 and 3 and the depth is between 0 and
            // 4.896. The method is virtual so subclasses can change this rule.
            var overTheTable = x.Between(-3, 3);
            var nearPlayZone = z.Abs().Between(0, 4.896f);

            if (overTheTable && nearPlayZone)
            {
                return y.Floor(2.898f);
            }

            return y;
        }

        private float CalculateApex(Vector3 vv, Vector3 ballPos, Vector3 batPos)
        {
            // When bat and ball are already within 0.1 in height, the ball's height is used as is.
            if ((batPos.y - ballPos.y).Abs() < 0.1) return ballPos.y;

            // This is the rise to a projectile's peak, vy²/(2g); with vy 4.43 and g 9.81 it is
            // about 1.0. Squaring drops the sign, so a falling ball adds this height too.
            var h = Mathf.Pow(vv.y, 2) / (2f * g);
            return ballPos.y + h;
        }
    }
}
