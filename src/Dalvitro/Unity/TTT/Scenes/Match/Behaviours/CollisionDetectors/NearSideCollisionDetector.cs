/*
 * Reports a ball hitting the near side, tagged by where it struck, after an optional hit sound.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors
{
	public class NearSideCollisionDetector: BallCollisionDetector
	{
		protected override void OnCollisionWithBall( IBall ball, Vector3 impactForceSum )
		{
			if ( playSound ) ball.Sfx.HitNearSide( ball.Position, impactForceSum );
			// Hits more than 2.45 from centre in X count as side hits: below height 2.468 they are
			// NearSideSide, and at or above it NearSideEdge. Anything nearer the centre is
			// NearSide.
			var y = ball.Y < 2.468f;
			var x = ball.X.Abs() > 2.45f;

			if ( x )
			{
				if ( y )
				{
					OnBallHitMe( ball, CollidableObjects.NearSideSide );
				}
				else
				{
					OnBallHitMe( ball, CollidableObjects.NearSideEdge );
				}

				return;
			}

			OnBallHitMe( ball, CollidableObjects.NearSide );
		}
	}
}
