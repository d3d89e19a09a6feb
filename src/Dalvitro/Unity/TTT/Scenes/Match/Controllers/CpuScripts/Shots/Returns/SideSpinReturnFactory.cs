/*
 * Builds a non-offensive side-spin return whose spin is either fixed or drawn once per shot. The
 * factory stores a lambda for whichever constructor was used, so each Create builds a new
 * SideSpinReturn and, in the ranged case, rolls a fresh spin. The shot aims at a random x passed
 * through Collar with -2.1 and 2.1 and at a depth between 3 and Z1 less 0.3. OnGetSpin turns
 * power, spin, direction and distance into a CpuSideSpinner.
 */
using System;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	[PublicAPI]
	public class SideSpinReturnFactory : ICpuReturnShotFactory {
		private readonly Func<ICpuReturnShot> create;

		public SideSpinReturnFactory(float power, float spin, Sides side = Sides.Any) {
			this.create = () => new SideSpinReturn(power, spin, side);
		}

		public SideSpinReturnFactory(float power, float minSpin, float maxSpin, Sides side = Sides.Any) {
			this.create = () => new SideSpinReturn(power, minSpin, maxSpin, side);
		}

		public ICpuReturnShot Create() {
			return this.create();
		}
	}

	public class SideSpinReturn : CpuReturnShotBase {
		private readonly float spin;

		public SideSpinReturn(float power, float spin, Sides side = Sides.Any)
			: base("Side Spin", power, side, false) {
			this.spin = spin;
		}

		public SideSpinReturn(float power, float minSpin, float maxSpin, Sides side = Sides.Any)
			: base("Side Spin", power, side, false) {
			// Random.Range runs in the constructor, so the spin stays fixed for this shot's
			// lifetime.
			this.spin = Random.Range(minSpin, maxSpin);
		}

		public override string ToString() {
			// Swaps the padded "Side Spin" label in the base text for one that shows the spin,
			// formatted four wide with two decimals.
			return base.ToString().Replace("Side Spin        ", "Side Spin  ({0,4:F2})".Fill(this.spin));
		}

		protected override float GetRandomX() {
			return base.GetRandomX().Collar(-2.1f, 2.1f);
		}

		protected override float OnGetSpeed(Scenario scenario) {
			return this.power.UnitScaleToRange(16, 24);
		}

		protected override IBallSpinner OnGetSpin(Scenario scenario, Vector3 targetPos) {
			if (this.spin == 0) {
				// A spin of exactly zero yields null, not a NullBallSpinner.
				return null;
			}

			float xo = this.power.UnitScaleToRange(0.5f, 0.9f);
			int direction = targetPos.x.Sign();
			float s = this.spin.UnitScaleToRange(0.5f, 0.9f);
			float distance = (scenario.BallPos - targetPos).magnitude;
			// Distance is divided by 9, then scaled with bounds running from 1.5 down to 1; the
			// result scales only the second spinner argument.
			float zDistanceDial = (distance / 9).UnitScaleToRange(1.5f, 1);
			// A target at x 0 would give direction 0 and zero out both sideways components, so it
			// is forced to 1.
			direction = direction == 0 ? 1 : direction;
			float y = 0.1f;
			float x = 1.9f * xo * direction * s;
			// With xo 0.7, s 0.5, direction -1 and dial 1.2, the arguments are 0.1, -0.252 and
			// -0.665.
			return new CpuSideSpinner(y, 0.6f * xo * direction * s * zDistanceDial, x);
		}

		protected override Vector3 OnGetTargetPosition(Scenario scenario) {
			float min = 3f;
			float max = Z1 - 0.3f;
			return new Vector3(
				GetRandomX(),
				2.498f,
				Random.Range(min, max) * -scenario.EndMultiplier
			);
		}
	}
}
