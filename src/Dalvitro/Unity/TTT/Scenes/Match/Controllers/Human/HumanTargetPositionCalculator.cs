/*
 * Turns a bat swing into the table point where the return should land. Calculate runs four steps.
 * First it limits the displacement magnitude. Next it extends the bat's line of travel to a fixed
 * far z. Then it limits x and replaces z with a depth scaled from the magnitude. Finally it pulls
 * x and z toward a near point as the magnitude shrinks.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public class HumanTargetPositionCalculator : IHumanTargetPositionCalculator
    {
        private static float AdjustDisplacementMagnitudeForBatsControl(float dispMag, float control)
        {
            const float lowestNormalControl = 1;
            if (dispMag <= lowestNormalControl)
            {
                return dispMag;
            }

            // Values up to 1 pass through unchanged; larger ones go through Cap(1).
            return dispMag.Cap(lowestNormalControl);
        }

        private static Vector3 CalculateConstrainedTarget(float dispMag, Vector3 rawTarget)
        {
            var x = rawTarget.x;
            var z = rawTarget.z;
            const float maxX = 2.2f;
            const float zmin = 4.0959997f;
            // An x of 4.748 becomes 2.2; the raw z is discarded just below.
            if (x.Abs() > maxX)
            {
                x = maxX * x.Sign();
            }

            z = dispMag.UnitScaleToRange(.5f, zmin);
            if (z < 0)
            {
                // A negative scaled z is replaced by 1.
                z = 1;
            }

            return new Vector3(x, 2.498f, z);
        }

        private static Vector3 CalculateRawTarget(HumanReturnShotInputData id)
        {
            var p1 = id.OldBatPosition.SetY(0);
            var p2 = id.BatPosition.SetY(0);
            var dx = p2.x - p1.x;
            var dz = p2.z - p1.z;
            // The line from the old to the new bat position is extended to z = 4.496. Old (0, -5)
            // and new (1, -3) give slope 2, deltaZ 9.496 and x 4.748. With forward but no sideways
            // travel the slope is infinite, numOfX is 0 and x stays at the old x.
            var slope = dz / dx;
            const float z = 4.496f;
            var deltaZ = z - p1.z;
            var numOfX = deltaZ / slope;
            var x = p1.x + numOfX;
            var zTarget = p1.z + deltaZ;
            return new Vector3(x, 2.498f, zTarget);
        }

        private static Vector3 CalculateTargetBasedOnDisplacement(float dispMag, HumanReturnShotInputData id,
            Vector3 target)
        {
            var batsOldPos = id.OldBatPosition.SetY(0);
            var dx = target.x - batsOldPos.x;
            var dz = target.z - batsOldPos.z;
            var slope = dz / dx;
            // When the old z is negative, this finds where the line from the old bat position to
            // the target crosses z = 0. Old (0, -5) and target (2.2, 3) give slope 8/2.2 and
            // minimumX 1.375.
            var deltaZ = batsOldPos.z.Abs();
            var numOfX = deltaZ / slope;
            var minimumX = batsOldPos.x + numOfX;
            const float minimumZ = 0.8f;
            // x and z are scaled by dispMag between that crossing and the target, with 0.8 as the
            // nearest z.
            var x = dispMag.UnitScaleToRange(minimumX, target.x);
            var z = dispMag.UnitScaleToRange(minimumZ, target.z);
            return new Vector3(x, target.y, z);
        }

        public Vector3 Calculate(float dispMag, HumanReturnShotInputData id, float control)
        {
            var adjustedDispMag = AdjustDisplacementMagnitudeForBatsControl(dispMag, control);
            var rawTarget = CalculateRawTarget(id);
            var constrainedTarget = CalculateConstrainedTarget(adjustedDispMag, rawTarget);
            var target = CalculateTargetBasedOnDisplacement(adjustedDispMag, id, constrainedTarget);
            return target;
        }
    }
}
