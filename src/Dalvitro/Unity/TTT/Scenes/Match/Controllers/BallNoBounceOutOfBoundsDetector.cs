/*
 * Watches the ball on every update after a hit by any player that is not a CpuPlayer, and reports
 * it once through the callback when its position and velocity cross fixed limits. A far-side table
 * hit, a CPU hit, Reset or the report itself clears the flag. The constructor subscribes to the
 * global update event and Dispose unsubscribes. SetBall must be called before a flagged update,
 * since OnUpdate reads the ball directly.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public class BallNoBounceOutOfBoundsDetector : IDisposable
	{
		private readonly Action<IBall> outOfBounds;
		private IBall ball;

		private bool inFlight;

		public BallNoBounceOutOfBoundsDetector(Action<IBall> outOfBounds)
		{
			this.outOfBounds = outOfBounds;

			Context.Eventing.Update += OnUpdate;
		}

		public void BallHitBy(IPlayer player)
		{
			inFlight = false;
			// Every hit first clears the flag, so a CPU hit stops any check that is under way.
			if(player is CpuPlayer) return;
			
			inFlight = true;
		}

		public void BallHitFarSideOfTable()
		{
			inFlight = false;
		}

		public void BallHitNearSideOfTable()
		{
		}

		public void Dispose()
		{
			Context.Eventing.Update -= OnUpdate;
		}

		public void Reset()
		{
			inFlight = false;
		}
        
		public void SetBall(IBall ball)
		{
			this.ball = ball;
		}

		private void OnOutOfBounds()
		{
			inFlight = false;
			outOfBounds.InvokeIfNotNull(ball);
		}

		private void OnUpdate()
		{
			if(!inFlight) return;

			if(ball.Y < 2.0979998f && ball.Rigidbody.Velocity.y < 0f)
			{
				OnOutOfBounds();
				return;
			}
			// The side limits apply only past Z 1, and only while X is still moving outward.
			if(ball.Z > 1)
			{
				if(ball.X < -3.2f && ball.Rigidbody.Velocity.x < 0f)
				{
					OnOutOfBounds();
					return;
				}
				if(ball.X > 3.2f && ball.Rigidbody.Velocity.x > 0f)
				{
					OnOutOfBounds();
					return;
				}
			}
			if(ball.Z > 4.896f)
			{
				OnOutOfBounds();
			}
		}
	}
}
