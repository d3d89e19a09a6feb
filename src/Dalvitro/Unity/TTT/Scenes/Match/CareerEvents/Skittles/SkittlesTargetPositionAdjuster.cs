/*
 * Snaps a Skittles return onto a standing pin when the shot's bearing is close enough. Adjust
 * measures the horizontal distance and bearing from the bat to the target, and reads the current
 * pins from the pin source on each call. If an untipped pin lies within 0.09 radians of that
 * bearing, it returns a point the same distance from the bat, in line with that pin; otherwise the
 * target comes back unchanged.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles
{
	public class SkittlesTargetPositionAdjuster : ITargetPositionAdjuster
	{
		readonly Func<Pin[]> getPins;

		static float GetAngleToPin(Vector3 batPos, Vector3 pinPos)
		{
			var pinPosPlane = pinPos.SetY(0);
			var batPosPlane = batPos.SetY(0);
			var relativePosition = pinPosPlane - batPosPlane;
			return Mathf.Atan(relativePosition.x / relativePosition.z);
		}

		static Pin GetNearestPinInsideTolerance(IEnumerable<Pin> pins, Vector3 batPos, float targetAngle)
		{
			const float hitRadius = .09F;
			Pin pin = null;
			// The tolerance is also the starting best difference, so only a pin strictly inside
			// 0.09 rad is taken, and a later pin wins only when strictly closer; on a tie the
			// first one stays.
			var diffAngleRadians = hitRadius;

			foreach (var pinData in pins)
			{
				if (pinData.Tipped)
				{
					continue;
				}
				
				var angleToPin = GetAngleToPin(batPos, pinData.Position);
				var angleDiff = (angleToPin - targetAngle).Abs();

				if (angleDiff < diffAngleRadians)
				{
					diffAngleRadians = angleDiff;
					pin = pinData;
				}
			}

			return pin;
		}

		static Vector3 GetNewTargetInlineWithPin(Vector3 pinPos, Vector3 batPos, float distanceFromBatToTarget)
		{
			var pinPosPlane = pinPos.SetY(0);
			var batPosPlane = batPos.SetY(0);
			var relativePosition = pinPosPlane - batPosPlane;
			// Atan(x/z) gives angles between -π/2 and π/2, so the cosine is positive and the new
			// point's z is never less than the bat's z.
			var angle = Mathf.Atan(relativePosition.x / relativePosition.z);
			var d = distanceFromBatToTarget;
			var x = Mathf.Sin(angle) * d;
			var z = Mathf.Cos(angle) * d;
			return new Vector3(batPos.x + x, 2.498F, batPos.z + z);
		}

		public SkittlesTargetPositionAdjuster(Func<Pin[]> getPins)
		{
			this.getPins = getPins;
		}

		public Vector3 Adjust(HumanReturnShotInputData id, Vector3 target)
		{
			var batPos = id.BatPosition;
			var relativePosition = target.SetY(0) - batPos.SetY(0);
			var d = relativePosition.magnitude;
			var angle = Mathf.Atan(relativePosition.x / relativePosition.z);
			var pin = GetNearestPinInsideTolerance(getPins(), batPos, angle);

			if (pin == null)
			{
				return target;
			}
			
			return GetNewTargetInlineWithPin(pin.Position, batPos, d);
		}
	}
}
