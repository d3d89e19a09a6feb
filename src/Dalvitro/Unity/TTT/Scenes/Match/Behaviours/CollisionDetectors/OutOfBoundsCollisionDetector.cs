/*
 * Reports every ball contact with the Boundaries tag and never plays a sound, whatever playSound
 * holds.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors
{
	public class OutOfBoundsCollisionDetector: BallCollisionDetector
	{
		protected override void OnCollisionWithBall( IBall ball, Vector3 impactForceSum )
		{
			OnBallHitMe( ball, CollidableObjects.Boundaries );
		}
	}
}
