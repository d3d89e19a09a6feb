/*
 * Defines a CPU return that drives the ball across the table. It aims at a fixed X of 2 on the
 * side opposite scenario.Right, picks a random depth, scales speed from power and adds backspin.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class CrossCourtDriveSetupReturn : CpuReturnShotBase {

		public CrossCourtDriveSetupReturn(float power) : base( "Cross Court Drive Setup", power, Sides.Any, false ) {}

		/// <summary>
		/// Power 0 gives speed 10 and power 1 gives 15, so power 0.5 gives 12.5.
		/// </summary>
		protected override float OnGetSpeed( Scenario scenario ) => power.UnitScaleToRange( 10f, 15f );

		/// <summary>
		/// The Z part of the spin vector is scaled by EndMultiplier, so its sign flips with the end
		/// the shot is hit from.
		/// </summary>
		protected override IBallSpinner OnGetSpin( Scenario scenario, Vector3 targetPos )
			=> new CpuBackSpinner(0.02f, 15, new Vector3(0f, 0.05f, 0.1f * scenario.EndMultiplier));

		protected override Vector3 OnGetTargetPosition( Scenario scenario ) {
			const float x = 2f;
			// Aims across to the opposite side from scenario.Right.
			var targetX = scenario.Right ? x.SwapSign() : x;

			const float targetDistanceFromSideline = 0.2f;
			const float offBaselineMinDistance = 2.25f;
			// Depth runs from 2.25 up to 0.2 short of Z1 on the opponent's half.
			var targetZ = UnityEngine.Random.Range( offBaselineMinDistance, Z1 - targetDistanceFromSideline );

			// Negating EndMultiplier puts the positive depth on the far side of the net.
			return new Vector3( targetX, 2.498f, targetZ * -scenario.EndMultiplier );
		}

	}
}
