/*
 * Takes its serve from public static fields shared by every instance. They are read when each
 * method runs rather than at construction, so changing them alters the next serve.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.ShotFollowThroughs;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services {
	public class TestService : CpuServiceShotBase {

		public static Vector3 _FinalImpactForce;
		public static Vector3 _InitialForce;
		public static Vector3 _PeriodForce;
		public static Vector3 _StartingPosition;
		public static Vector3 _TargetPosition;
		public static float   _TimeToTarget;

		public TestService() : base( "Test Service" ) { }

		/// <summary>
		/// Only the x of _StartingPosition is used; y and z come from the CPU bat.
		/// </summary>
		public override Vector3 GetStartingPosition( int endMultiplier ) => SetData.Cpu.Bat.GetStartingPosition( endMultiplier )
			.SetX(_StartingPosition.x);

		public override Vector3 GetVelocityVector( Vector3 ball, int endMultiplier,
			ICpuPlayerAttributes playerAttributes, Scenario scenario ) {
			// Target and flight time come straight from the static fields, with no scaling by
			// endMultiplier.
			TargetPosition = _TargetPosition;
			var timeToTarget = _TimeToTarget;
			VelocityVector = MotionCalculator.CalculateVelocityForTimeToTarget( ball, TargetPosition.Value, timeToTarget );

			return VelocityVector.Value;
		}
		protected override IShotFollowThrough OnGetFollowThrough() => new SimpleServiceFollowThrough(VelocityVector);
		protected override IBallSpinner OnGetSpin( int endMultiplier ) => new NullBallSpinner();
	}
}
