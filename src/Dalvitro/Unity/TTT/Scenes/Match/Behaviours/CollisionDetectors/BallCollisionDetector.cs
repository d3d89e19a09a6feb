/*
 * Base for components that notice a ball touching their collider and report it with a surface tag.
 * Both Unity callbacks, trigger and collision, ignore anything that isn't a ball. They wrap the
 * ball in a Ball and pass it to the subclass's OnCollisionWithBall, which may play a sound and
 * then calls OnBallHitMe to log the hit and raise BallHitMe.
 */
using System.Reflection;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors
{
	public abstract class BallCollisionDetector : MonoBehaviour
	{
		protected bool playSound;
		/// <summary>
		/// Starts as an empty handler, so it can be raised without a null check.
		/// </summary>
		private BallCollided ballHitMe = ( a, b ) => { };

		public event BallCollided BallHitMe
		{
			add
			{
				this.ballHitMe += value;
			}

			remove
			{
				this.ballHitMe -= value;
			}
		}

		/// <summary>
		/// Returns itself so setup can be chained. Each call adds another handler rather than
		/// replacing the previous one.
		/// </summary>
		public BallCollisionDetector Configure( BallCollided onCollide, bool playSound = true )
		{
			this.playSound = playSound;
			this.BallHitMe += onCollide;
			return this;
		}

		[UsedImplicitly]
		[Obfuscation( Feature = "renaming" )]
		public void OnTriggerEnter( Collider collider )
		{
			if ( !collider.gameObject.IsBall() ) return;
			var ball = new Ball( collider.gameObject );
			// Triggers carry no impact data, so zero force is passed.
			this.OnCollisionWithBall( ball, Vector3.zero );
		}

		[UsedImplicitly]
		[Obfuscation( Feature = "renaming" )]
		public void OnCollisionEnter( Collision collision )
		{
			if ( !collision.gameObject.IsBall() ) return;
			var ball = new Ball( collision.gameObject );
			this.OnCollisionWithBall( ball, collision.impactForceSum );
		}

		protected void OnBallHitMe( IBall ball, CollidableObjects collidedWith )
		{
			M.Log4( this ).Debug( "Ball hit [{0,-12}] at {1}.", name, ball.GameObject.transform.position );
			this.ballHitMe( ball, collidedWith );
		}

		protected abstract void OnCollisionWithBall( IBall ball, Vector3 impactForceSum );
	}
}
