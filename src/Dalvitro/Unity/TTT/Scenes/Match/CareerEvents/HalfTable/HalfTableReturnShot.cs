/*
 * Computes the launch velocity for the human's return shot in the half-table event. The swipe's z
 * displacement is normalised for the device and passed to the target position calculator. The
 * result is then snapped toward a nearby target, and the ball is given the velocity that reaches
 * that point in a flight time that depends on the normalised displacement. When the bat has barely
 * moved, a fixed low target in front of the bat is used instead. The values from the last shot
 * stay in fields for ToString.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    using System.Linq;
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.Data;
    using Dalvitro.Unity.TTT.Devices;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;
    using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
    using Lanrimex.Unity.Core.Devices;
    using UnityEngine;
    using IDevice = Lanrimex.Unity.Core.Devices.IDevice;
    using Device = Dalvitro.Unity.TTT.Devices.Device;
    using Debug = Dalvitro.Unity.TTT.Debug;

    public class HalfTableReturnShot : IHumanShot
    {
        /// <summary>
        /// Set once by the static constructor. It is null on devices other than iOS and on models
        /// the table does not list; in that case the screen diagonal is used.
        /// </summary>
        private static readonly float? legacyiOsDivisor;

        private readonly TargetsProvider targetsProvider;
        private readonly IHumanTargetPositionCalculator targetPositionCalculator;

        private Vector3 ballPos;
        private float dispMag;
        private Vector3 targetPosition;
        private float timeToTarget;
        private Vector3 velocity;

        static HalfTableReturnShot()
        {
            var d = Device.Current;

            if ( d is iOSDevice )
            {
                legacyiOsDivisor = GetLegacyDivisorForiOS( d.Model );
            }
        }

        public HalfTableReturnShot( IHumanTargetPositionCalculator targetPositionCalculator, TargetsProvider targetsProvider )
        {
            this.targetPositionCalculator = targetPositionCalculator;
            this.targetsProvider = targetsProvider;
        }

        public HumanShotData GetData(
            Vector3 ballPos,
            IBatAttributeProvider batAttributes,
            HumanReturnShotInputData id )
        {
            // Kept for ToString before either branch runs.
            this.ballPos = ballPos;
            
            if ( id.BatHasntMovedMuch )
            {
                return GetShotDataWhenBatHasntMovedMuch( ballPos, id );
            }

            return GetShotData( ballPos, id, batAttributes.Control );
        }

        public override string ToString()
        {
            return "{0,-11} -  VV: {1}   Disp: {2}   DispMag: {3}   BallPos: {4}   Target: {5}"
                .Fill( GetType().GetNameAvodingObfuscationWarning(), 
                    velocity.PrettyPrint(5, 3), 
                    "disp", 
                    dispMag.PrettyPrint( 4, 2 ), 
                    ballPos.PrettyPrint( 5, 3 ), 
                    targetPosition.PrettyPrint( 5, 3 ) );
        }

        /// <summary>
        /// Normalises the absolute z swipe. Example: dz 350 with a table divisor of 350 gives 1.0.
        /// Without a divisor the value is dz divided by the screen diagonal, times 3.8.
        /// </summary>
        private static float CalculateDisplacementInZ( Vector3 displacement )
        {
            var dz = displacement.z.Abs();

            Debug.Human.LogTemp( "DM:" + dz.PP( 3, 2 ) );

            if ( legacyiOsDivisor == null )
            {
                return dz / Device.Current.DiaganolScreen * 3.8f;
            }

            return dz / legacyiOsDivisor.Value;
        }

        /// <summary>
        /// Maps exact model strings to fixed divisors. Any other string gives null.
        /// </summary>
        private static float? GetLegacyDivisorForiOS( string model )
        {
            // Old iOS magic numbers

            switch ( model )
            {
                case "iPhone 4s":
                    return 304;
                case "iPad 2":
                    return 365;
                case "iPad mini":
                    return 365;
                case "iPhone 5":
                case "iPhone 5c":
                case "iPhone 5s":
                    return 350;
                case "iPhone 6":
                    return 400;
                case "iPhone 6 Plus":
                    return 510;
                case "iPad mini 2":
                case "iPad mini 3":
                    return 730;
                case "iPad 3":
                case "iPad 4":
                case "iPad Air":
                case "iPad Air 2":
                    return 700;
                default:
                    return null;
            }
        }

        private HumanShotData GetShotData(
            Vector3 ballPos,
            HumanReturnShotInputData id,
            float batControl )
        {
            Debug.Human.Start();
            dispMag = CalculateDisplacementInZ( id.Displacement );
            Debug.Human.LogDisplacement( dispMag );

            targetPosition = targetPositionCalculator.Calculate( dispMag, id, batControl );

            targetPosition = LockOntoNearestTarget( targetPosition );

            // The scale runs from 0.35 down to 0.2, so a larger displacement gives a shorter
            // flight. Collar keeps the result between 0.2 and 0.35.
            timeToTarget = dispMag.UnitScaleToRange( 0.35f, 0.2f ).Collar( 0.2f, 0.35f );

            velocity = Science.MotionCalculator.CalculateVelocityForTimeToTarget( ballPos, targetPosition, timeToTarget );

            Debug.Human.End();

            return new HumanShotData( velocity, targetPosition, dispMag, null, null, null );
        }

        private HumanShotData GetShotDataWhenBatHasntMovedMuch(
            Vector3 ballPos,
            HumanReturnShotInputData id )
        {
            "!! Not Moved Much !!".Log();

            // Fixed height and depth at the bat's x. dispMag is not recomputed here, so the
            // returned value is the one from the previous full shot.
            targetPosition = new Vector3( id.BatPosition.x, 3.204f, 0.2f );

            timeToTarget = 0.2f;

            velocity = Science.MotionCalculator.CalculateVelocityForTimeToTarget( ballPos, targetPosition, timeToTarget );

            return new HumanShotData( velocity, targetPosition, dispMag, null, null, null );
        }

        /// <summary>
        /// A point inside any target, or more than 0.38 from the nearest target's edge, is returned
        /// as is. Otherwise the point is moved along the line from that target's centre by the edge
        /// distance, then pulled 20% further in.
        /// </summary>
        private Vector3 LockOntoNearestTarget( Vector3 tp )
        {
            if ( targetsProvider.GetTargets().Any( c => c.Contains( tp ) ) )
            {
                return tp;
            }

            var closestTarget = targetsProvider.GetTargetClosestTo( tp );

            var ed = closestTarget.DistanceFromEdge( tp );

            if ( ed > 0.38f )
            {
                return tp;
            }

            var center = closestTarget.Position;

            var dx = tp.x - center.x;
            var dy = tp.y - center.y;

            var theta = Mathf.Atan( dy / dx );
            // H is the signed distance from the centre along that line. Its sign absorbs the
            // quadrant lost by Atan, so the Cos and Sin products restore the right direction.
            // Example: centre (0, 4), tp (1, 4), edge distance 0.3: H = 1, dH = 0.7 × 0.8 = 0.56,
            // result (0.56, 4).
            var H = dy == 0f ? dx : dy / Mathf.Sin( theta );

            var dH = H - ed * H.Sign();

            dH *= 0.8f;

            var x = Mathf.Cos( theta ) * dH;
            var y = Mathf.Sin( theta ) * dH;

            var op = new Vector3( center.x + x, center.y + y, tp.z );

            return op;
        }
    }
}
