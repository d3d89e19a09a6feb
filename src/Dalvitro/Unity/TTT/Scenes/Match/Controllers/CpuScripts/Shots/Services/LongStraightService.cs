/*
 * Serves straight down the table: the ball keeps its x and lands at table height, at a z of 2.8 on
 * the endMultiplier side, 0.2 s after the hit. The factory builds a new service, and so a new
 * random start, on each Create call.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.ShotFollowThroughs;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services {
	public class LongStraightServiceFactory : ICpuServiceShotFactory {

		public ICpuServiceShot Create() => new LongStraightService();

	}

	public class LongStraightService : CpuServiceShotBase {

		private Vector3 startingPosition;

		public LongStraightService() : base( "Long Straight" ) {
			// The random start is fixed per instance for end 1. Multiplying z by endMultiplier
			// flips it for end -1.
			this.startingPosition = SetData.Cpu.Bat.GetRandomStartingPosition(1);
		}

		public override Vector3 GetStartingPosition( int endMultiplier )
			=> startingPosition.SetZ( z => z * endMultiplier );

		public override Vector3 GetVelocityVector( Vector3 ball, int endMultiplier, ICpuPlayerAttributes playerAttributes,
			Scenario scenario ) {
			TargetPosition = new Vector3(ball.x, 2.498f, 2.8f * endMultiplier);
			// Shorter than LetService's 0.25 s over the same target, so the ball travels faster.
			const float timeToTarget = 0.2f;
			VelocityVector = MotionCalculator.CalculateVelocityForTimeToTarget( ball, TargetPosition.Value,
				timeToTarget );

			return VelocityVector.Value;
		}

		protected override IShotFollowThrough OnGetFollowThrough() => new SimpleServiceFollowThrough(VelocityVector);

	}
}
