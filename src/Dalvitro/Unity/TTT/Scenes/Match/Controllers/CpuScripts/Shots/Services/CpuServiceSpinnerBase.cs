/*
 * Drives a serve's spin from table bounces. Each bounce is placed by whether the sign of the
 * ball's z matches end. A first bounce on the server's end, followed by a bounce on the far end,
 * triggers the subclass hooks; any other order stops the spinner. After the far bounce it keeps
 * running on periodic ticks until ShouldStop allows it to stop.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services {
	public abstract class CpuServiceSpinnerBase : BallSpinner {
			protected readonly int end;
		private            bool hasBouncedOnOurEnd;
		private            bool preparingToStop;

		protected CpuServiceSpinnerBase( float period, int end ) : base(period) {
			this.end = end;
		}

		protected abstract void BouncedOnTheirEnd( Vector3 velocity );
		protected abstract void BouncedOnOurEnd( Vector3 velocity );

		protected override void OnHitTable( IBall ball ) {
			base.OnHitTable( ball );

			var end = this.end;
			var onOurEnd = GetPosition().z.Sign() == end;
			var onTheirEnd = !onOurEnd;

			// In order, the first bounce lands here and the next on the far side. A second bounce
			// here, or a first bounce there, stops spinning at once.
			if (onOurEnd && !hasBouncedOnOurEnd) {
				hasBouncedOnOurEnd = true;
				BouncedOnOurEnd( ball.Rigidbody.Velocity );
			} else if (onOurEnd && hasBouncedOnOurEnd) {
				Stop();

			} else if (onTheirEnd && !hasBouncedOnOurEnd) {
				Stop();

			} else if (onTheirEnd && hasBouncedOnOurEnd) {
				hasBouncedOnOurEnd = true;
				BouncedOnTheirEnd( ball.Rigidbody.Velocity );
				PrepareToStop();
			}
		}

		protected override void OnPeriodicSpin( int count, Vector3 ballVelocity ) {
			if (!preparingToStop) return;
			// count is the value the base passes on each tick; by default, more than 3 stops
			// spinning.
			if (ShouldStop( count )) Stop();
		}

		protected virtual void PrepareToStop() {
			preparingToStop = true;
		}

		protected virtual bool ShouldStop( int count ) => count > 3;
	}
}
