/*
 * Nudges a human return-shot landing point toward the zone currently shown. The standard
 * calculator gives the raw point. Then x and z are each handled separately: a value outside the
 * zone bounds is pulled inward by at most the tolerance, never past 0.15 inside the edge, and
 * never past the zone centre. Values already inside are kept, and y is never changed.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class AccuracyZonesHumanTargetPositionCalculator : IHumanTargetPositionCalculator
    {
        private readonly HumanTargetPositionCalculator calculator;
        private readonly Func<ZoneTarget> getZoneTarget;
        private readonly float tolerance;


        public AccuracyZonesHumanTargetPositionCalculator(float tolerance, Func<ZoneTarget> getZoneTarget)
        {
            this.tolerance = tolerance;
            this.getZoneTarget = getZoneTarget;
            calculator = new HumanTargetPositionCalculator();
        }


        public Vector3 Calculate(float dispMag, HumanReturnShotInputData id, float control)
        {
            Vector3 p = calculator.Calculate(dispMag, id, control);
            // The zone is read on every call, so the adjustment always uses the zone currently
            // shown.
            Bounds zone = getZoneTarget().Bounds;

            var xMin = zone.min.x;
            var xMax = zone.max.x;
            var zMin = zone.min.z;
            var zMax = zone.max.z;

            var x = p.x;
            var z = p.z;

            // Example with zone x from 1.0 to 2.0 (centre 1.5) and tolerance 0.4: a raw x of 0.5
            // gives Min(1.15, 0.9, 1.5) = 0.9, and a raw x of 0.9 gives Min(1.15, 1.3, 1.5) =
            // 1.15. The centre term only wins when 0.15 is more than half the zone width.
            if (x < xMin)
            {
                x = Mathf.Min(xMin + 0.15f, x + tolerance, zone.center.x);
            }
            else if (x > xMax)
            {
                x = Mathf.Max(xMax - 0.15f, x - tolerance, zone.center.x);
            }

            if (z < zMin)
            {
                z = Mathf.Min(zMin + 0.15f, z + tolerance, zone.center.z);
            }
            else if (z > zMax)
            {
                z = Mathf.Max(zMax - 0.15f, z - tolerance, zone.center.z);
            }

            return new Vector3(x, p.y, z);
        }
    }
}
