using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services {
	/// <summary>
	/// Serve spin that starts with an initial push, adds more on each period tick, and adds a
	/// velocity-based kick at each table bounce. The sign of end flips X and Z so the same vectors
	/// work from either side of the net.
	/// </summary>
	public class CpuServiceSpinner : CpuServiceSpinnerBase {
		private readonly Vector3? finalImpactForce;
		private readonly Vector3? firstImpactForce;
		private readonly float   targetCameraX;
		private readonly Vector3? periodForce;
		private readonly float    f;
		private          float    cameraMultiplier;
		private          float    x;
		private          float    y;
		private          float    z;

		/// <param name="period">How often to apply the spin.</param>
		/// <param name="force">Strength modifier.</param>
		/// <param name="end">End multiplier for whether on +ve or -ve side of net.</param>
		/// <param name="initialForce">X and Z axis are multiplied by force &amp; end.

		/// Y axis is multiplied by force.

		/// </param>
		/// <param name="periodForce">X and Z axis are multiplied by force &amp; end.

		/// Y axis is multiplied by force.

		/// </param>
		/// <param name="firstImpactForce">Impact force on our end.</param>
		/// <param name="finalImpactForce">Impact force on their end.</param>
		public CpuServiceSpinner(float period, float force, int end, float targetCameraX, Vector3 initialForce, Vector3? periodForce = null, Vector3? firstImpactForce = null,
			Vector3? finalImpactForce = null)
			:
				base(period, end) {
			this.periodForce     = periodForce;
			this.firstImpactForce = firstImpactForce;
			this.finalImpactForce = finalImpactForce;
			this.targetCameraX    = targetCameraX;

			f = force;
			// Starting spin, scaled once here. For example, initialForce 0.6 with force 0.5 and
			// end -1 gives x = -0.3.
			x = initialForce.x * end * f;
			y = initialForce.y * f;
			z = initialForce.z * end * f;
		}

		protected override void BouncedOnOurEnd( Vector3 velocity ) {
			if (firstImpactForce == null) return;
			var v = velocity;
			var force = firstImpactForce.Value;
			// Swapping the sign of the bounce velocity makes the kick oppose the ball's current
			// travel on X and Z. Y has no velocity term.
			AddSpin(
				v.x.SwapSign() * force.x * end * f,
				force.y * f,
				v.z.SwapSign() * force.z * end * f
			);
		}

		protected override void BouncedOnTheirEnd( Vector3 velocity ) {
			if (finalImpactForce == null) return;
			var v = velocity;
			var force = finalImpactForce.Value;
			AddSpin(
				v.x.SwapSign() * force.x * end * f,
				force.y * f,
				v.z.SwapSign() * force.z * end * f
			);
		}

		protected override void OnPeriodicSpin( int count, Vector3 ballVelocity ) {
			base.OnPeriodicSpin( count, ballVelocity );

			// Spin is applied before the change below, so each tick uses the value built up by
			// earlier ticks.
			AddSpin( x, y, z );

			// X grows and Y and Z shrink by the period force on every tick, so the spin drifts for
			// as long as the timer runs.
			if (periodForce != null) {
				var pf = periodForce.Value;
				x += pf.x * end * f;
				y -= pf.y * f;
				z -= pf.z * end * f;
			}

			SetTargetPositionForCamera();
			// The timer is restarted on each tick, so the spin keeps repeating until the base
			// class stops it.
			StartPeriodicSpinTimer();
		}

		protected override void OnStart() {
			base.OnStart();
			AddSpin( x, y, z );
			StartPeriodicSpinTimer();
		}

		private void SetTargetPositionForCamera() {
			const float cameraDefaultTargetZ  = 4.496f;
			var         scale                 = cameraDefaultTargetZ * -end;
			var         targetZ               = GetPosition().z;
			// Square root of (10 - distance along Z from the default target) / 10. A ball 1 unit
			// from the target gives sqrt(0.9), about 0.95.
			var         cameraMultiplier      = NumericExtensions.Pow( ( 10f - ( scale - targetZ ) * -end ) / 10f, 0.5f );
			// The multiplier only ever grows, so the camera target's X never swings back toward
			// the centre during a serve.
			if (cameraMultiplier > this.cameraMultiplier) {
				this.cameraMultiplier = cameraMultiplier;
			}
			var x = targetCameraX * this.cameraMultiplier;

			var z = scale;
			SetTargetPosition( x, z, 2.498f );
		}
	}
}
