/*
 * Animates the CPU bat's follow-through after a return by pushing it along the ball's horizontal
 * direction and turning its yaw toward the shot. The strength of both comes from the horizontal
 * speed of the velocity given to the ball. The turn starts after a delay and then eases back to
 * the starting yaw, while a relative move runs alongside it. The caller's callback fires when that
 * move ends, or at once when there is no velocity to follow.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.ShotFollowThroughs
{
	using Extensions;
	using System;
	using UnityEngine;
	using Widgets;
using Dalvitro.Unity.Extensions;

	public class SimpleReturnFollowThrough : IShotFollowThrough
	{
		private readonly Vector3? appliedVelocity;

		public SimpleReturnFollowThrough(Vector3? appliedVelocity)
		{
			this.appliedVelocity = appliedVelocity;
		}

		public void ApplyTo(ICpuBat bat, int endMultiplier, Action onComplete)
		{
			if (!this.appliedVelocity.HasValue || this.appliedVelocity.Value == Vector3.zero)
			{
				onComplete();
				return;
			}

			var targetVelocity = this.appliedVelocity.Value.EnsureNotZero();
			var depthVelocity = targetVelocity.SetY(0).magnitude;

			// Horizontal speed is normalised against 25 and clamped, so a speed of 12.5 gives 0.5
			// and anything faster than 25 gives 1.
			var speed = (depthVelocity / 25).Collar(0, 1);

			var r0 = bat.Rotation.eulerAngles;

			var rX0 = r0.x;
			var rY0 = r0.y;
			var rZ0 = r0.z;

			// The push length is split between x and z by the unit direction of the horizontal
			// velocity.
			var valueX = speed.UnitScaleToRange(0.3f, 1.5f) * (targetVelocity.x / depthVelocity);
			var endY = speed.UnitScaleToRange(0.2f, 0.6f);
			var valueZ = speed.UnitScaleToRange(0.3f, 1.5f) * (targetVelocity.z / depthVelocity);
			var moveTime = speed.UnitScaleToRange(0.1f, 0.05f);

			// A NaN offset would corrupt the tween, so the animation is skipped and the caller is
			// released at once.
			if (float.IsNaN(valueX)) { onComplete(); return; }
			if (float.IsNaN(valueZ)) { onComplete(); return; }

			var x = targetVelocity.z;
			// This is the heading of the shot in degrees: atan(x / z), where 57.29578 converts
			// radians to degrees. When z is not negative, 360 is added to the heading.
			var havy = Mathf.Atan(targetVelocity.x / x) * 57.29578f;

			var endY2 = x < 0 ? havy : 360 + havy;

			var t = bat.Position + new Vector3(valueX, endY, valueZ);
			// Near the table centre, where |z| < 4.496, the lift is recomputed so the raised bat
			// tops out at a height of 3.42.
			if (t.z.Abs() < 4.496f)
			{
				endY = Mathf.Min(3.42f, t.y) - bat.Y;
			}

			// The turn waits moveTime, and its completion chains a second turn that restores the
			// original yaw after 0.2.
			bat.RotateTo(
				time: null, 
				easeType: iTween.EaseType.linear, 
				isLocal: null, 
				loop: iTween.LoopType.none, 
				delay: moveTime,
				name: null, 
				x: rX0, 
				y: endY2, 
				z: rZ0,
				onComplete: () => bat.RotateTo(time: null, easeType: iTween.EaseType.linear, isLocal: null, loop: iTween.LoopType.none, delay: 0.2f, name: null, x: null, y: rY0, z: null, onComplete: null));

			// Only this move carries onComplete, so the caller resumes when the push ends, whether
			// or not the yaw has been restored.
			bat.MoveAdd(null, iTween.EaseType.linear, false, null, null, moveTime, valueX, endY, valueZ, iTween.LoopType.none, onComplete);
		}
	}
}
