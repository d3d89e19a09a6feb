/*
 * Animates the CPU bat after a serve. It makes a 0.08 push along the ball's horizontal direction
 * with a small lift, then a 0.3 eased move that drops the bat by the same lift, while the yaw
 * turns and then returns. When the velocity is null or zero, the method returns without calling
 * onComplete.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.ShotFollowThroughs
{
	using Extensions;
	using System;
	using UnityEngine;
	using Widgets;
using Dalvitro.Unity.Extensions;

	public class SimpleServiceFollowThrough : IShotFollowThrough
	{
		private readonly Vector3? appliedVelocity;

		public SimpleServiceFollowThrough(Vector3? appliedVelocity)
		{
			this.appliedVelocity = appliedVelocity;
		}

		public void ApplyTo(ICpuBat bat, int endMultiplier, Action onComplete)
		{
			if (!this.appliedVelocity.HasValue || this.appliedVelocity.Value == Vector3.zero)
			{
				return;
			}

			var targetVelocity = this.appliedVelocity.Value.EnsureNotZero();
			var depthVelocity = targetVelocity.SetY(0).magnitude.Abs();

			// Speed is normalised against 15 and clamped to 0..1, so serves reach the full push
			// sooner than returns do.
			var speed = (depthVelocity / 15).Collar(0, 1);

			var valueX = speed.UnitScaleToRange(0.3f, 0.7f) * (targetVelocity.x / depthVelocity);
			var endY = speed.UnitScaleToRange(0.1f, 0.3f);
			var valueZ = speed.UnitScaleToRange(0.3f, 0.7f) * (targetVelocity.z / depthVelocity);

			var r0 = bat.Rotation.eulerAngles;

			var rX0 = r0.x;
			var rY0 = r0.y;
			var rZ0 = r0.z;

			var x = targetVelocity.z;
			var havy = Mathf.Atan(targetVelocity.x / x) * 57.29578f;

			var rX = x < 0 ? havy : 360 + havy;

			// The heading is doubled and clamped to ±30. When z is negative, a heading of 10 gives
			// 20. With a non-negative z, the added 360 puts the value at 540 or more, so the
			// result is always 30.
			rX = (rX * 2).Collar(-30, 30);

			bat.RotateTo(time: null, easeType: iTween.EaseType.linear, isLocal: null, loop: iTween.LoopType.none, delay: 0.08f, name: null, x: rX0, y: rX, z: rZ0, 
				onComplete: () => bat.RotateTo(time: null, easeType: iTween.EaseType.linear, isLocal: null, loop: iTween.LoopType.none, delay: 0.3f, name: null, x: null, y: rY0, z: null, onComplete: null));

			// The nested move undoes exactly the lift from the first move, and it is the one that
			// carries onComplete.
			bat.MoveAdd(null, iTween.EaseType.linear, false, null, null, 0.08f, valueX, endY, valueZ, iTween.LoopType.none, 
				() =>
				{
					bat.MoveAdd(null, iTween.EaseType.easeInOutQuad, false, null, null, 0.3f, null, -endY, null, iTween.LoopType.none, onComplete);
				});
		}
	}
}
