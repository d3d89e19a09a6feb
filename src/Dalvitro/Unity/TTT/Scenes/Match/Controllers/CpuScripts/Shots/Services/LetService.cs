/*
 * Serves the ball to table height at a z of 2.8 on the endMultiplier side, keeping the ball's x,
 * with a flight time of 0.25 s. The factory makes a new service on each Create call.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.ShotFollowThroughs;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services {
	public class LetServiceFactory : ICpuServiceShotFactory {

		public ICpuServiceShot Create() => new LetService();
	}

	public class LetService : CpuServiceShotBase {

		private Vector3 startingPosition;

		public LetService() : base( "Let" ) {
			// Drawn once for end 1, so the bat's x and the ball's x agree across calls.
			// GetStartingPosition mirrors z for the other end.
			this.startingPosition = SetData.Cpu.Bat.GetRandomStartingPosition(1);
		}

		public override Vector3 GetStartingPosition( int endMultiplier )
			=> startingPosition.SetZ( z => z * endMultiplier );

		public override Vector3 GetVelocityVector( Vector3 ball, int endMultiplier, ICpuPlayerAttributes playerAttributes, Scenario scenario ) {
			TargetPosition = new Vector3( ball.x, 2.498f, 2.8f*endMultiplier );
			const float timeToTarget = 0.25f;
			// Same target as LongStraightService but a longer flight time, so the ball is slower.
			VelocityVector = MotionCalculator.CalculateVelocityForTimeToTarget(ball, TargetPosition.Value, timeToTarget);
			return VelocityVector.Value;
		}
		protected override IShotFollowThrough OnGetFollowThrough() => new SimpleServiceFollowThrough(VelocityVector);
	}
}
