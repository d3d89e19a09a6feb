/*
 * Defines a backspin stun return built around a length picked once at random between the factory's
 * bounds. That one length sets both the landing depth and the speed, so longer shots land deeper
 * and travel faster.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class StunReturn : CpuReturnShotBase {

		private readonly float length;

		public StunReturn(float power, float minLength, float maxLength, Sides side, float? ballBounce)
			: base("Stun", power, side, ballBounce: ballBounce) {
			// Picked in the constructor, so speed and target on one instance share the same
			// length.
			length = Random.Range(minLength, maxLength);
		}

		protected override float OnGetSpeed( Scenario scenario ) {
			// Longer shots hit harder. At power 0, length 0 gives 5.5 and length 1 gives 9.
			var intensity = length.UnitScaleToRange(power.UnitScaleToRange(5.5f, 12f), power.UnitScaleToRange(9f, 12f));

			// The ball's Z minus 4.496, divided by 20. A ball at Z 14.496 adds 0.5, which gives a
			// 1.5 multiplier.
			var ballMultiplier = scenario.BallPos.z - 4.496f;

			ballMultiplier /= 20f;
			// The multiplier is floored at 1, so speed never drops below intensity.
			return intensity * (1f + ballMultiplier).Floor(1f);
		}

		protected override IBallSpinner OnGetSpin( Scenario scenario, Vector3 targetPos )
			=> new CpuBackSpinner(0.02f, 15, new Vector3(0f, 0.07f, 0.14f * scenario.EndMultiplier));

		protected override Vector3 OnGetTargetPosition( Scenario scenario ) {
			// Length 0 lands 1.5 deep and length 1 lands 0.3 short of Z1.
			var targetZ = length.UnitScaleToRange( 1.5f, Z1 - 0.3f );
			return new Vector3(GetRandomX(), 2.498f, targetZ * -scenario.EndMultiplier);
		}
	}
}
