/*
 * Turns a Skittles swing into a landing target. Calculate first extends the bat's movement on the
 * XZ plane, from the old bat position through the new one, until it reaches z = 4.496. It then
 * pulls that raw target back toward a nearer point according to dispMag.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles
{
	public class SkittlesHumanTargetPositionCalculator : IHumanTargetPositionCalculator
	{
		/// <summary>
		/// Example: old bat (0, _, 0) and new bat (1, _, 2) give gradient 2, k = 4.496 and
		/// inverseGradient 2.248, so the result is (2.248, 2.498, 4.496).
		/// </summary>
		static Vector3 CalculateRawTarget(HumanReturnShotInputData id)
		{
			const float targetZ = 4.496F;
			var oldBatPosPlane = id.OldBatPosition.SetY(0);
			var batPosPlane = id.BatPosition.SetY(0);

			var deltaOfXBetweenPos = batPosPlane.x - oldBatPosPlane.x;
			var gradient = (batPosPlane.z - oldBatPosPlane.z) / deltaOfXBetweenPos;

			var k = targetZ - oldBatPosPlane.z;
			var inverseGradient = k / gradient;

			var targetX = oldBatPosPlane.x + inverseGradient;
			var z = oldBatPosPlane.z + k;

			return new Vector3(targetX, 2.498F, z);
		}

		static Vector3 CalculateTargetBasedOnDisplacement(float dispMag, HumanReturnShotInputData id, Vector3 target)
		{
			var oldBatPosPlane = id.OldBatPosition.SetY(0);

			var deltaOfXBetweenPos = target.x - oldBatPosPlane.x;
			var gradient = (target.z - oldBatPosPlane.z) / deltaOfXBetweenPos;

			var k = oldBatPosPlane.z.Abs();
			var inverseGradient = k / gradient;

			var targetX = oldBatPosPlane.x + inverseGradient;
			var minZ = .8F;

			// UnitScaleToRange places dispMag between two values: for x, a point |oldZ| further
			// along the old-bat-to-target line and the raw target's x; for z, 0.8 and the raw
			// target's z.
			return new Vector3(dispMag.UnitScaleToRange(targetX, target.x), target.y, dispMag.UnitScaleToRange(minZ, target.z));
		}

		public Vector3 Calculate(float dispMag, HumanReturnShotInputData id, float control)
		{
			var target = CalculateRawTarget(id);
			return CalculateTargetBasedOnDisplacement(dispMag, id, target);
		}
	}
}
