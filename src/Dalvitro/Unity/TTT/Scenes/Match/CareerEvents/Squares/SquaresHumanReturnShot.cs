/*
 * Works out a human's return in Squares from the swing. GetData turns the horizontal swing
 * displacement into a strength value and extends the bat's path from the ball to a target. That
 * target is scaled by the strength and snapped around a fixed square. A speed comes from the
 * strength, the bat speed and the ball height, and the velocity comes from the resulting flight
 * time. The time is lengthened until the ball clears the net, and the strength and bat speed also
 * set the top spin.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
	public class SquaresHumanReturnShot : IHumanShot
	{
		readonly ITopSpinFactory topSpinFactory;

		/// <summary>
		/// The net distance is taken once, from the original target. Each failed check adds 0.03 s
		/// and recomputes the velocity, at most 30 times (0.9 s extra). The last velocity is
		/// returned even if it still fails the check.
		/// </summary>
		static Vector3 AdjustVelocityToClearTheNet(Vector3 target, Vector3 ballPos, Vector3 velocity, float t)
		{
			int iterations = 0;
			var d = NetClearanceAdjuster.GetHorizontalDistanceFromTargetToNet(ballPos, target);

			while
				(iterations < 30 && !NetClearanceAdjuster.WillBallClearTheNet(ballPos, velocity, d))
			{
				t += .03f;
				velocity = MotionCalculator.CalculateVelocityForTimeToTarget(ballPos, target, t);
				iterations++;
			}

			Debug.Human.LogNetAdjust(iterations);

			return velocity;
		}

		/// <summary>
		/// Example: a displacement of (150, 40, -90) gives a flat magnitude of about 174.9, so the
		/// result is about 0.583.
		/// </summary>
		static float CalculateLinearDisplacementMagnitude(Vector3 displacement)
		{
			var magnitude = displacement.SetY(0F).Abs().magnitude;
			Debug.Human.LogTemp("DM:" + magnitude.PP(3, 2));
			return magnitude / 300F;
		}

		static float CalculateSpeed(float dispMag, float batSpeed, float ballY)
		{
			const float min = 8F, max = 11F;
			var speed = dispMag.UnitScaleToRange(min, max);
			var y = batSpeed.UnitScaleToRange(min: 1F, max: 1.5F);

			// Balls above 2.5 are hit faster: at height 3.0 the multiplier is 1 + 0.5 × 0.5 =
			// 1.25.
			if (ballY > 2.5F)
			{
				var heightSpeedMultiplier = 1F + (ballY - 2.5F) * .5F;
				Debug.Human.LogHeightSpeedMultiplier(heightSpeedMultiplier);
				speed *= heightSpeedMultiplier;
			}
			else
			{
				Debug.Human.LogHeightSpeedMultiplier(0);
			}

			return speed * y;
		}

		static Vector3 CalculateTargetPosition(Vector3 ballPos, Vector3 oldBatPos, Vector3 batPos, float dispMag)
		{
			const float targetZ = 4.496F;
			var oldBatPosPlane = oldBatPos.SetY(0);
			var batPosPlane = batPos.SetY(0);

			// The nudge keeps deltaOfXBetweenPos and gradient away from zero, since each one is a
			// divisor below.
			if (oldBatPosPlane.x.RoughlyEquals(batPosPlane.x) || oldBatPosPlane.z.RoughlyEquals(batPosPlane.z))
			{
				batPosPlane = batPosPlane.SetXYZ((x, y, z) => new Vector3(x + .001F, y, z + .001F));
			}

			var deltaOfXBetweenPos = batPosPlane.x - oldBatPosPlane.x;
			var gradient = (batPosPlane.z - oldBatPosPlane.z) / deltaOfXBetweenPos;
			var k = targetZ - oldBatPosPlane.z;
			var inverseGradient = k / gradient;
			// The swing's direction is applied from the ball's position, not the bat's. Both
			// coordinates are then multiplied by dispMag before the square constraint.
			var targetX = ballPos.x + inverseGradient;
			var z = ballPos.z + k;

			return ConstrainTargetPosition(new Vector3(targetX * dispMag, 2.498F, z * dispMag), ballPos);
		}

		/// <summary>
		/// Only the horizontal distance counts, so a difference in height does not lengthen the
		/// flight time.
		/// </summary>
		static float CalculateTimeToTarget(Vector3 target, Vector3 ballPos, float speed) =>
			(target.SetY(0) - ballPos.SetY(0))
			.magnitude.Abs() / speed;

		static Vector3 CalculateVelocity(Vector3 ballPos, Vector3 targetPosition, float timeToTarget)
		{
			var velocity = MotionCalculator.CalculateVelocityForTimeToTarget(ballPos, targetPosition, timeToTarget);
			return AdjustVelocityToClearTheNet(targetPosition, ballPos, velocity, timeToTarget);
		}

		/// <summary>
		/// Snaps the target relative to the square centred at (-1.3, 3.573). Inside a half-width of
		/// 0.7 or half-depth of 0.923 it is kept. Just outside that, it goes to a fixed point inside
		/// the square. Further out, it is pulled toward the centre by a small fixed amount.
		/// </summary>
		public static Vector3 ConstrainTargetPosition(Vector3 targetPosition, Vector3 ballPos)
		{
			const float radius = .7F, depth = .92299986F;
			const float adjustmentX = .48999998F, adjustmentZ = .64609987F;
			var target = targetPosition;

			var safeZoneCentre = new Vector3
			{
				x = -1.3F,
				y = 2.498F,
				z = 3.573F
			};

			var delta = target - safeZoneCentre;
			var deltaX = delta.x;
			var deltaZ = delta.z;

			var adjustX1 = .3F;
			var adjustX2 = .2F;

			var adjustZ1 = .1F;
			var adjustZ2 = .3F;

			// Above height 3 the outer thresholds grow fast: at y = 3.05 the multiplier is 2, so
			// adjustX1 becomes 0.6.
			if (ballPos.y > 3)
			{
				var heightMultiplier = 1 + (ballPos.y - 3) * 20;

				adjustX1 *= heightMultiplier;
				adjustX2 *= heightMultiplier;

				adjustZ1 *= heightMultiplier;
				adjustZ2 *= heightMultiplier;
			}

			if (deltaX.Sign() < 0)
			{
				// Example for x alone: a target x of -2.2 gives deltaX -0.9, which is past 0.7 but
				// not past 1.0, so deltaX becomes -0.41 and x ends at -1.79. A target x of -3.0
				// gives deltaX -1.7, which becomes -0.3, so x ends at -2.7.
				if (deltaX.Abs() > radius + adjustX1)
				{
					deltaX = -adjustX1;
				}
				else if (deltaX.Abs() > radius)
				{
					deltaX += adjustmentX;
				}
				else
				{
					deltaX = 0;
				}
			}
			else
			{
				if (deltaX > radius + adjustX2)
				{
					deltaX = adjustX2;
				}
				else if (deltaX > radius)
				{
					deltaX -= adjustmentX;
				}
				else
				{
					deltaX = 0;
				}
			}

			if (deltaZ.Sign() < 0)
			{
				if (deltaZ.Abs() > depth + adjustZ1)
				{
					deltaZ = -adjustZ1;
				}
				else if (deltaZ.Abs() > depth)
				{
					deltaZ += adjustmentZ;
				}
				else
				{
					deltaZ = 0;
				}
			}
			else
			{
				if (deltaZ > depth + adjustZ2)
				{
					deltaZ = adjustZ2;
				}
				else if (deltaZ > depth)
				{
					deltaZ -= adjustmentZ;
				}
				else
				{
					deltaZ = 0;
				}
			}

			return new Vector3(
				target.x - deltaX,
				2.498F,
				target.z - deltaZ
			);
		}

		public SquaresHumanReturnShot(ITopSpinFactory topSpinFactory)
		{
			this.topSpinFactory = topSpinFactory;
		}

		public HumanShotData GetData(Vector3 ballPos, IBatAttributeProvider batAttributes, HumanReturnShotInputData id)
		{
			Debug.Human.Start();

			var dispMag = CalculateLinearDisplacementMagnitude(id.Displacement);
			Debug.Human.LogDisplacement(dispMag);

			var target = CalculateTargetPosition(ballPos, id.OldBatPosition, id.BatPosition, dispMag);
			var speed = CalculateSpeed(dispMag, batAttributes.Speed, ballPos.y);
			Debug.Human.LogSpeed(speed);

			var timeToTarget = CalculateTimeToTarget(target, ballPos, speed);
			var velocity = CalculateVelocity(ballPos, target, timeToTarget);

			Debug.Human.End();

			return new HumanShotData(
				velocity,
				target,
				dispMag,
				null,
				topSpinFactory.Create(dispMag, batAttributes.Speed)
			);
		}
	}
}
