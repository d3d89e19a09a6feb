using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.ShotFollowThroughs;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	/// <summary>

	/// The position the CPU puts the ball down at depends if

	/// they're returning a medium-height (service-height) ball, or a high ball

	/// </summary>
	public class BasicServeAttackReturn : CpuReturnShotBase {

		private int powerMax;
		private int powerMin;

		public BasicServeAttackReturn(float power, float? topSpinPower)
			: base("Basic Serve Attack", power, topSpinPower: topSpinPower) { }

		/// <summary>
		/// powerMin and powerMax are only set by GetShortZ or GetLongZ. OnGetTargetPosition must
		/// run before this.
		/// </summary>
		protected override float OnGetSpeed( Scenario scenario ) =>
			power.UnitScaleToRange( powerMin, powerMax );

		protected override Vector3 OnGetTargetPosition( Scenario scenario ) {
			float targetX;
			float targetZ;
			var   ballPos = scenario.BallPos;
			// A low ball near the net, 1.5 or less from the centre, is treated as a short serve.
			if( ballPos.y < 3.004f && ballPos.z.Abs() < 1.5f ) {
				// Attack short more following serve below net
				targetX = scenario.BallStrikePos.x;
				targetZ = GetShortZ();
			} else if( UnityEngine.Random.Range( 0, 10 ) > 2 ) {
				// Mostly a sideline shot towards the services side
				targetX = scenario.BallStrikePos.x.Sign().SwapSign() * 2.5f;
				targetZ = GetLongZ();
			} else {
				// Moderately attack
				targetX = scenario.BallStrikePos.x;
				if( ballPos.z.Abs() < 1.5f ) {
					// Lightly attack
					targetZ = GetShortZ();
				} else {
					targetZ = GetLongZ();
				}
			}

			// Flips Z onto the opponent's half. Both helpers return positive distances.
			targetZ *= scenario.EndMultiplier * -1;
			return new Vector3(
				SetData.Table.ConstrainX( targetX ),
				2.498f,
				SetData.Table.ConstrainZ( targetZ ) );
		}

		private float GetLongZ() {
			powerMin = 10;
			powerMax = 30;
			return UnityEngine.Random.Range( 3.5f, 4.496f );
		}

		private float GetShortZ() {
			// Higher power lands shorter. Power 0 gives 1.5..2.5 and power 1 gives 0.5..1.
			var t = UnityEngine.Random.Range( power.UnitScaleToRange( 1.5f, 0.5f ), power.UnitScaleToRange( 2.5f, 1f ) );
			BallBounce = power.UnitScaleToRange( 0.7f, 0.45f );
			topSpinPower = 0f;
			powerMin = 5;
			powerMax = 3;
			return t;
		}
	}
}
