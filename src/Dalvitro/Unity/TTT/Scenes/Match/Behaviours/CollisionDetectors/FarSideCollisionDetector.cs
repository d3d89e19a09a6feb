/*
 * Reports a ball hitting the far side with the FarSide tag, after playing the far-side hit sound
 * at the ball's position with the impact force when playSound is set.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors
{
	public class FarSideCollisionDetector: BallCollisionDetector
	{
		protected override void OnCollisionWithBall( IBall ball, Vector3 impactForceSum )
		{
			if ( playSound ) ball.Sfx.HitFarSide( ball.Position, impactForceSum );
			OnBallHitMe( ball, CollidableObjects.FarSide );
		}
	}
}
