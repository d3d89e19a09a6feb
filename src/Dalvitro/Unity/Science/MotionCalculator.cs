/*
 * Projectile formulas for a drag-free body under the magnitude of Unity's gravity: height along a
 * path, flight times, landing points and launch velocities that reach a target. Angles from
 * CalculateLaunchAngle feed CalculateHeightAtX. Trigonometric inputs are radians, except in
 * CalculateVelocityForLaunchAngle, which takes degrees.
 */
using UnityEngine;

using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.Science
{
    public static class MotionCalculator
    {
        /// <summary>
        /// This is read once in the static constructor, so later changes to Physics.gravity are not
        /// seen by methods that use this field; CalculateTargetPosition reads gravity again on each
        /// call.
        /// </summary>
        private static readonly float g;

        static MotionCalculator()
        {
            g = Physics.gravity.magnitude;
        }

        public static float CalculateHeightAtX(Vector3 launchVelocity, float launchHeight, float X)
        {
            var v = launchVelocity;
            var θ = CalculateLaunchAngle(launchVelocity);
            var Y0 = launchHeight;
            var u1 = Mathf.Tan(θ);
            var u2 = Mathf.Cos(θ);
            var v0 = v.magnitude;

            // The height is y = Y0 + X·tanθ − gX²/(2(v0·cosθ)²). For velocity (0,10,10), Y0 = 0, X
            // = 10 and g = 9.81: θ is 45° and v0·cosθ is 10, so y = 10 − 981/200 ≈ 5.1.
            return Y0 + (X * u1) -
                   ((g * X.Pow(2)) / (2 * (v0 * u2).Pow(2)));
        }

        public static float CalculateImpactTime(float theta, float Y0, float vi)
        {
            var p1 = (vi * Mathf.Sin(theta)) / g;
            var p2 = Mathf.Pow(vi * Mathf.Sin(theta), 2);
            var p3 = (2 * g) * Y0;
            var p4 = Mathf.Sqrt(p2 + p3) / g;

            // This is the positive root of Y0 + v·sinθ·t − gt²/2 = 0, where Y0 is the height above
            // the landing level. With theta 0, vi 10, Y0 4.905 and g 9.81, it gives 0 + 9.81/9.81
            // = 1 s.
            return p1 + p4;
        }

        public static float CalculateImpactVelocity(float Timpact, float Vy0)
        {
            return Vy0 + (-g * Timpact);
        }

        public static ushort CalculateTimeToImpact(Vector3 p0, Vector3 p1, Vector3 vi)
        {
            const float SCALE = 1000f;
            var d = p1 - p0;
            var horizontalDistance = d.SetY(0f).SetY(0f).magnitude;
            var horizontalSpeed = vi.SetY(0f).magnitude;

            // Returns the horizontal travel time in thousandths of a second: 20 units at 10 per
            // second gives 2000. A ushort holds at most 65535.
            return (ushort)((horizontalDistance / horizontalSpeed) * SCALE);
        }

        public static float CalculateLaunchAngle(Vector3 launchVelocity)
        {
            var Vy = launchVelocity.y;
            var Vp = launchVelocity.SetY(0).magnitude.Abs();

            // Returns the elevation in radians, measured against the horizontal speed. With zero
            // horizontal speed and a nonzero Vy, the division gives infinity and Atan returns
            // ±π/2.
            return Mathf.Atan(Vy / Vp);
        }

        public static Vector3 CalculateTargetPosition(Vector3 initialPosition, float yf, Vector3 velocityVector)
        {
            return CalculateTargetPosition(initialPosition.x, initialPosition.y, initialPosition.z, yf, velocityVector);
        }

        public static Vector3 CalculateTargetPosition(float xi, float yi, float zi, float yf, Vector3 velocityVector)
        {
            var velocity = velocityVector;

            // The velocity is mirrored to positive z so the range is computed forward; the sign of
            // the original z is restored when the landing point is placed.
            if (velocity.z < 0)
            {
                velocity = velocity.SetZ(z => z.Abs());
            }

            var v_zero = velocity.magnitude;
            var Yo = yi - yf;
            var g = Physics.gravity.magnitude;

            var θ = Mathf.Atan(velocity.y / velocity.z);
            var ϕ = Mathf.Atan(velocity.x / velocity.z);

            var v1 = (v_zero * Mathf.Cos(θ)) / g;
            var v2 = (v_zero * Mathf.Sin(θ));
            var v3 = Mathf.Pow((v_zero * Mathf.Sin(θ)), 2);
            var v4 = 2 * g * (Yo);
            var v5 = Mathf.Sqrt(v3 + v4);
            // The range is L = (v0·cosθ/g)(v0·sinθ + √((v0·sinθ)² + 2g·Yo)), split by ϕ into x and
            // z. For velocity (0,10,10) and Yo = 0: 1.019 × (10 + 10) ≈ 20.4 along +z.
            var L = v1 * (v2 + v5);
            var x = Mathf.Sin(ϕ) * L;
            var z = Mathf.Cos(ϕ) * L * velocityVector.z.Sign();

            return new Vector3(xi + x, yf, zi + z);
        }

        /// <summary>
        /// Returns the velocity vector in world space to get the ball from the player to the target in
        /// prediction
        /// </summary>
        /// <param name="ballPosition">Position of the ball</param>
        /// <param name="targetPosition">Position of the target</param>
        /// <param name="angle">The Launch Angle</param>
        public static Vector3 CalculateVelocityForLaunchAngle(Vector3 ballPosition, Vector3 targetPosition,
            float angle)
        {
            var displacement =
                targetPosition - ballPosition.SetY(y => y - 0.1f);
            var horizontalDistance = displacement.SetY(0).magnitude;
            var deltaHeight = horizontalDistance * Mathf.Tan(angle * Mathf.Deg2Rad);

            var displacementVector = new Vector3(displacement.x, deltaHeight, displacement.z);
            var horizontalDisplacement = displacement.SetY(0).magnitude;

            var deltaTerm1 = -0.5f * g * Mathf.Pow(horizontalDisplacement, 2);
            var deltaTerm2 = displacement.y - horizontalDisplacement * Mathf.Tan(angle * Mathf.Deg2Rad);
            var deltaTerm3 = Mathf.Pow(Mathf.Cos(angle * Mathf.Deg2Rad), 2);

            // Solves the trajectory equation for speed. The target must lie below the launch line,
            // so that term2 < 0. At 45°, level ground, 10 units away and g 9.81: 490.5/10/0.5 =
            // 98.1, giving a speed of about 9.9.
            var vMag = Mathf.Sqrt(deltaTerm1 / deltaTerm2 / deltaTerm3);

            return vMag * displacementVector.normalized;
        }

        public static Vector3 CalculateVelocityForNetClearance(Vector3 ballPosition, Vector3 targetPosition,
            float netTop, float netOffset)
        {
            var s = targetPosition - ballPosition;

            var y0 = ballPosition.y;
            var s0 = new Vector3(s.x / 2f, 0, s.z / 2f).magnitude;
            var yNet = netTop + netOffset;

            var sxz = s.SetY(0).magnitude;
            var y1 = targetPosition.y;

            var a1 = yNet - y0;
            var a2 = -s0;
            var a3 = g * s0 * s0 / 2f;

            var a4 = y1 - y0;
            var a5 = -sxz;
            var a6 = g * sxz * sxz / 2f;

            // The net is taken to stand at the horizontal midpoint. The path must pass height yNet
            // at distance s0 and height y1 at distance sxz; these two equations are solved
            // together for Vxz and Vy.
            var Vxz = Mathf.Sqrt(a2 * a6 / ((a1 * a5) - (a2 * a4)) - ((a3 * a5) / ((a1 * a5) - (a2 * a4))));
            var Vy = -((a1 * a6) - (a3 * a4)) / (Vxz * a1 * a5 - (Vxz * a2 * a4));
            var dir = s.SetY(0).normalized;

            return new Vector3(dir.x * Vxz, Vy, dir.z * Vxz);
        }

        public static Vector3 CalculateVelocityForTimeToTarget(Vector3 ballPosition, Vector3 targetPosition,
            float timeToTarget)
        {
            var displacement = targetPosition - ballPosition;
            var vX = displacement.x / timeToTarget;
            var vZ = displacement.z / timeToTarget;

            // where g is the ballistic (gravity-caused) acceleration
            // t is the time to target in seconds
            // vY = dY/t + (g*t/2)
            var vY = (displacement.y / timeToTarget) + (g * timeToTarget / 2f);

            // Horizontal speed stays constant. A dY of 0 and t of 2 s give vY = 9.81.
            return new Vector3(vX, vY, vZ);
        }
    }
}
