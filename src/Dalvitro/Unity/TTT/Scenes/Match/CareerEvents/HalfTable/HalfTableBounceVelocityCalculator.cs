/*
 * Aims a rebound. When a strike position is known, it picks a target point on the plane y = 2.498
 * and asks MotionCalculator for the velocity that reaches it in a time taken from the launch
 * speed. Otherwise the given bounce velocity is returned unchanged and targetPos is zero.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    public static class HalfTableBounceVelocityCalculator
    {
        private static float CaclulateNormalisedY(float y)
        {
            const float range = 3.002f;
            // Maps y = 2.498 to 0 and y = 5.5 to 1, so y = 4 gives about 0.5.
            return (y - 2.498f)/range;
        }
        public static Vector3 Calculate(out Vector3 targetPos, Range2 timeRange, Vector3? strikePos, Vector3 ballPos, Vector3 bounceVelocity,
            Vector3? launchVelocity)
        {
            if (!strikePos.HasValue)
            {
                targetPos = Vector3.zero;
                return bounceVelocity;
            }
            var timeToTarget = GetTimeToTarget(launchVelocity, timeRange);
            var ballY = ballPos.y;
            var alpha = CalculateTanAngleOfIncidence(strikePos.Value, ballPos);
            var scalar = CaclulateNormalisedY(ballY).UnitScaleToRange(-1.5f, -4.1959996f);
            // The same scalar sets the target z and scales the x-over-z slope from strike to ball,
            // which shifts target x against that slope.
            var target = ballPos.x + scalar*(-alpha);
            var targetZNorm = scalar;
            // Values outside ±2.5 are pulled in to ±2.4, while values between 2.4 and 2.5 are left
            // as they are.
            if (target < -2.5f)
                target = -2.4f;
            else if (target > 2.5f)
                target = 2.4f;
            targetPos = new Vector3(target, 2.498f, targetZNorm);
            var targetVelocity = MotionCalculator.CalculateVelocityForTimeToTarget(ballPos, targetPos, timeToTarget);
            return targetVelocity;
        }
        private static float CalculateTanAngleOfIncidence(Vector3 v0, Vector3 v1)
        {
            var dz = v1.z - v0.z;
            return (v1.x - v0.x)/dz;
        }
        private static float GetTimeToTarget(Vector3? launchVelocity, Range2 timeRange)
        {
            if (!launchVelocity.HasValue)
                return timeRange.Min + 0.1f;
            var magnitude = launchVelocity.Value.SetY(0).magnitude;
            // Only horizontal speed counts: a speed of 10 gives 0.5, and 20 or more gives 1.
            var scalar = (magnitude/20f).Cap(1f);
            return scalar.UnitScaleToRange(timeRange);
        }
    }
}
