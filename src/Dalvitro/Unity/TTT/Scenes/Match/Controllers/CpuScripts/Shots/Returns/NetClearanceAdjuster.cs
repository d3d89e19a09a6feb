using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class NetClearanceAdjuster {
		public static float GetHorizontalDistanceFromTargetToNet(Vector3 ballPos, Vector3 targetPos) {
			Vector3 start = ballPos;
			Vector3 end = targetPos;
			// The ball's |z| is its distance to the net, because the net lies at z = 0.
			float distanceToNet = start.z.Abs();
			// I want to get the distance from the ball to the target in a straight line along the table.
			// It doesn't matter how high the ball is.
			float lengthToTarget = distanceToNet + end.z.Abs();
			float distanceToTarget = (end.SetY(0) - start.SetY(0)).magnitude;
			// This ratio is along-the-table length over flat straight-line length. For a ball 3
			// from the net and a target 4 beyond it, with a flat distance of 7.2, the ratio is
			// about 0.972 and the result is 3 / 0.972 ≈ 3.09.
			float percentageToTarget = lengthToTarget / distanceToTarget;
			// It turns out that sometimes percentageToTarget ends up being some value like 0.49999995
			// which then results in horizontalDistanceFromTargetToNet being some small number.
			// So I want to round the value to sometime sane.
			percentageToTarget = percentageToTarget.Floor(0.001f);
			// Now that I know what percentage of the way towards the target the ball is,
			// I can use that percentage to determine how far horizontally the target is from the net.
			float horizontalDistanceFromTargetToNet = distanceToNet / percentageToTarget;
			return horizontalDistanceFromTargetToNet;
		}


		public static bool WillBallClearTheNet(Vector3 ballPos, Vector3 targetPos, Vector3 launchVelocity) {
			try {
				float horizontalDistanceFromTargetToNet = GetHorizontalDistanceFromTargetToNet(ballPos, targetPos);
				return WillBallClearTheNet(ballPos, launchVelocity, horizontalDistanceFromTargetToNet);
			}
			catch {
				// If the geometry cannot be computed, the shot is treated as clearing, so no
				// adjustment is made.
				return true;
			}
		}

		public static bool WillBallClearTheNet(
			Vector3 ballPos,
			Vector3 launchVelocity,
			float distanceToNet
		) {
			try {
				float heightAtNet = MotionCalculator.CalculateHeightAtX(launchVelocity, ballPos.y, distanceToNet);
				// 3.204 is the net-top height this check uses; the 2.498 target y elsewhere is the
				// table surface the shots aim for.
				bool canClearNet = heightAtNet > 3.204f;
				return canClearNet;
			}
			catch {
				// If the motion calculation throws, the net is treated as cleared.
				return true;
			}
		}

		private static float GetHorizontalDistanceFromTargetToNet2(
			Vector3 ballPos,
			Vector3 targetPos,
			Vector3 launchVelocity
		) {
			Vector3 a = launchVelocity;
			float angle = Mathf.Tan(a.x / a.z);

			// Calculates the horizontal distance the ball would have to go in order to reach the zero z axis
			float hDistance = (ballPos.z * Mathf.Cos(angle)).Abs();
			return hDistance.Floor(0.0001f);
		}


		public void AdjustSpeedUntilBallWillClearNet(
			string shotName,
			Vector3 ballPos,
			Vector3 targetPos,
			float speed,
			Func<Vector3, float, Vector3> getLaunchVelocity,
			Func<float, float> adjust
		) {
			float initalSpeed = speed;
			int counter = 0;
			// The distance to the net is computed once, because the target does not change while
			// only the speed is adjusted.
			float horizontalDistanceFromTargetToNet = GetHorizontalDistanceFromTargetToNet(ballPos, targetPos);
			// NOTE: Also added test to make sure that the speed isn't being adjusted by really tiny amounts
			while (
				!WillBallClearTheNet(
					ballPos,
					getLaunchVelocity(targetPos, speed),
					horizontalDistanceFromTargetToNet
				) &&
				++counter < 300
			) {
				float newSpeed = adjust(speed);
				// When the adjust function stops changing the speed, looping further is pointless,
				// so the method returns without logging.
				if (newSpeed.RoughlyEquals(speed)) {
					return;
				}

				speed = newSpeed;
			}

			Debug.Temp.Log(
				"{0,3} CA: {1}->{2}  {3}",
				counter,
				initalSpeed.PP(),
				speed.PP(),
				shotName
			);
		}

		public Vector3 AdjustTargetUntilBallWillClearNet(
			Vector3 ballPos,
			Vector3 targetPos,
			Func<Vector3, Vector3> getLaunchVelocity,
			Func<Vector3, Vector3?> adjust
		) {
			int counter = 0;
			while (
				!WillBallClearTheNet(ballPos, targetPos, getLaunchVelocity(targetPos)) &&
				++counter < 10
			) {
				Vector3? newTarget = adjust(targetPos);
				// The adjust function can return null to say it has no more alternatives, which
				// ends the search.
				if (newTarget == null) {
					break;
				}

				if (newTarget == targetPos) {
					break;
				}

				targetPos = newTarget.Value;
			}

			return targetPos;
		}
	}
}
