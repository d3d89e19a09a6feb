/*
 * Reports a ball striking the floor with the Boundaries tag, first playing the floor sound with
 * the ball's position and impact force when playSound is set.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors
{
	public class FloorCollisionDetector: BallCollisionDetector
	{
		protected override void OnCollisionWithBall( IBall ball, Vector3 impactForceSum )
		{
			if ( playSound ) ball.Sfx.HitFloor( ball.Position, impactForceSum );
			OnBallHitMe( ball, CollidableObjects.Boundaries );
		}
	}
}
