/*
 * Defines a fixed-path serve. The bat starts 2.5 wide on the side opposite endMultiplier, the ball
 * reaches a set table point in 0.25 s, and spin strength grows with difficulty.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.ShotFollowThroughs;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services {
	public class ForehandCrossCourtSliceService : CpuServiceShotBase {

		private const string name = "Forehand Cross Court Slice";

		public ForehandCrossCourtSliceService( float difficulty ) : base( difficulty, name ) { }

		public ForehandCrossCourtSliceService(float min, float max) : base( min, max, name ) { }

		public override Vector3 GetStartingPosition( int endMultiplier )
			=> SetData.Cpu.Bat.GetStartingPosition( endMultiplier )
				.SetX( 2.5f * -endMultiplier );

		public override Vector3 GetVelocityVector( Vector3 ball, int endMultiplier, ICpuPlayerAttributes playerAttributes,
			Scenario scenario ) {

			// For endMultiplier 1 the target is (-2.088, 2.498, 1.776); an endMultiplier of -1
			// mirrors x and z.
			TargetPosition = new Vector3(
				-2.088f * endMultiplier,
				2.498f,
				1.776f * endMultiplier
			);
			const float timeToTarget = 0.25f;
			VelocityVector = MotionCalculator.CalculateVelocityForTimeToTarget( ball, TargetPosition.Value,
				timeToTarget );
			return VelocityVector.Value;
		}

		protected override IShotFollowThrough OnGetFollowThrough() => new SimpleServiceFollowThrough( VelocityVector );

		protected override IBallSpinner OnGetSpin( int endMultiplier ) {
			var force = difficulty.UnitScaleToRange( 0.5f, 1f );
			var angularForce = difficulty.UnitScaleToRange( 0.75f, 4f );
			// With no period or impact forces, CpuServiceSpinner adds the same (0.6*end*force, 0,
			// 0.6*end*force) spin at start and every 0.1 s. angularForce only scales the camera
			// target's x.
			return new CpuServiceSpinner( 0.1f, force, endMultiplier, angularForce,
				new Vector3( 0.6f, 0f, 0.6f ) );
		}
	}
}
