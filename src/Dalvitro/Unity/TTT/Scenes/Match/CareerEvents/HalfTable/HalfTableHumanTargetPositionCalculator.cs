/*
 * Turns a bat swipe into a raw return target and then bounds it for the half-table layout. The
 * swipe's horizontal path is extended to a fixed z plane, height comes from the scaled
 * displacement, and ConstrainTarget limits height and pulls wide x values back toward the centre.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
    using UnityEngine;

    public class HalfTableHumanTargetPositionCalculator : IHumanTargetPositionCalculator
    {
        public Vector3 Calculate( float dispMag, HumanReturnShotInputData id, float control )
        {
            return ConstrainTarget( CalculateRawTarget( dispMag, id ) );
        }

        private static Vector3 CalculateRawTarget( float dispMag, HumanReturnShotInputData id )
        {
            var x1 = id.OldBatPosition.SetY( 0 );
            var x2 = id.BatPosition.SetY( 0 );

            const float zHit = 0.146f;

            var dx = x2.x - x1.x;
            // dz is the change in z per unit of x along the swipe, and ddz2 is the x distance
            // still needed to reach zHit. Example: old (0, _, 0) and new (1, _, 0.5) give dz 0.5,
            // ddz2 0.292 and x3x 0.292.
            var dz = ( x2.z - x1.z ) / dx;

            var ddz2 = ( zHit - x1.z ) / dz;
            var x3x = x1.x + ddz2;

            // Fake y calculation
            var y3y = dispMag.UnitScaleToRange( 2.004f, 6.5f );
            var rt = new Vector3( x3x, y3y, zHit );

            return rt;
        }

        private static Vector3 ConstrainTarget( Vector3 rt )
        {
            var x = rt.x;
            var y = rt.y;

            y = y.Collar( 3.104f, 5.5f );

            const float centreBoundary = 2.5f;
            const float centreOffset = 3f;
            const float margin = 0.25f;

            // Only x beyond ±2.5 is changed: it moves 3 toward the centre and is then limited by
            // Cap or Floor at ±2.25. Example: -4 becomes -1 before the Cap. Values inside ±2.5
            // pass through unchanged.
            if ( x < -centreBoundary )
            {
                x = ( x + centreOffset ).Cap( -centreBoundary + margin );
            }
            else if ( x > centreBoundary )
            {
                x = ( x - centreOffset ).Floor( centreBoundary - margin );
            }

            return new Vector3( x, y, rt.z );
        }
    }
}
