/*
 * Frees a ball that lingers inside the net. It subscribes to the shared per-frame Update on
 * construction and unsubscribes on Dispose or once the ball no longer exists. Pause and Resume
 * switch the check off and on without unsubscribing.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Base = Dalvitro.Unity.TTT.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
	public class BallStuckInNetDetector : IDisposable
	{
		readonly IBall ball;
		bool paused;
		Bounds? bounds;
		int count;

		public BallStuckInNetDetector( IBall ball )
		{
			this.ball = ball;
			Context.Eventing.Update += OnUpdate;
		}

		public void Dispose()
		{
			Context.Eventing.Update -= OnUpdate;
		}

		public void Pause()
		{
			this.paused = true;
		}

		public void Resume()
		{
			this.paused = false;
		}

		private void OnUpdate()
		{
			if ( this.paused ) return;

			if ( this.ball == null || !this.ball.StillExists )
			{
				this.Dispose();
				return;
			}

			// The net's box is found once and cached, and frames are skipped until an object named
			// Net with a BoxCollider exists. Its depth is widened by half, so a net 0.1 deep is
			// treated as 0.15.
			if ( !this.bounds.HasValue )
			{
				var net = GameObject.Find( "Net" );

				if ( net == null ) return;

				var boxCollider = net.GetComponent<BoxCollider>();

				if ( boxCollider == null ) return;

				var roomBounds = boxCollider.bounds;
				this.bounds = new Bounds( roomBounds.center, roomBounds.size.SetZ( z => z * 1.5f ) );
			}

			var ballInNet = this.bounds.Value.Contains( ball.Position );

			// More than ten consecutive frames inside trigger a push of 0.2 along z plus a slight
			// downward velocity. The push goes toward negative z if the ball was struck from z <
			// 0, and toward positive z otherwise.
			this.count = ballInNet ? this.count + 1 : 0;
			if ( this.count <= 10 ) return;

			var direction = GetDirectionOfTravel();
			this.count = 0;
			this.ball.Position = this.ball.Position.SetZ( z => z + direction * 0.2f );
			this.ball.Rigidbody.Velocity = new Vector3( 0, -0.5f, direction * 0.5f );
		}

		private float GetDirectionOfTravel()
		{
			if ( ball.StrikePosition.HasValue )
			{
				if ( ball.StrikePosition.Value.z < 0 )
				{
					return -1;
				}
			}

			return 1;
		}
	}
}
