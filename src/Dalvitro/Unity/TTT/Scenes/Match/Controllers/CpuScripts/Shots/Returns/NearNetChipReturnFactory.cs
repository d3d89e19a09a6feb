/*
 * Creates a short, spinless chip. Speed and both depth limits come from power through
 * UnitScaleToRange, with bounds running from larger to smaller. The x is the base random x passed
 * through Collar with -1 and 1, and depth is drawn between the two limits and signed by
 * -EndMultiplier.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class NearNetChipReturnFactory : ICpuReturnShotFactory {
		private readonly float power;
		private readonly Sides side;

		public NearNetChipReturnFactory(float power, Sides side = Sides.Any) {
			this.power = power;
			this.side = side;
		}

		public ICpuReturnShot Create() {
			return new NearNetChipReturn(this.power, this.side);
		}
	}

	public class NearNetChipReturn : CpuReturnShotBase {
		
		public NearNetChipReturn(float power, Sides side = Sides.Any)
			: base("Near Net Chip", power, side) { }

		protected override float OnGetSpeed(Scenario scenario) {
			// The bounds are reversed, 5 then 3, unlike the other returns here.
			return this.power.UnitScaleToRange(5, 3);
		}

		protected override IBallSpinner OnGetSpin(Scenario scenario, Vector3 targetPos) {
			return new NullBallSpinner();
		}

		protected override float GetRandomX() {
			return base.GetRandomX().Collar(-1f, 1f);
		}

		protected override Vector3 OnGetTargetPosition(Scenario scenario) {
			// The pairs (2, 2.5) and (0.5, 1) keep max half a unit above min at each bound, so the
			// Random.Range call below gets its arguments in order.
			float min = this.power.UnitScaleToRange(2, 0.5f);
			float max = this.power.UnitScaleToRange(2.5f, 1);
			return new Vector3(
				GetRandomX(),
				2.498f,
				Random.Range(min, max) * -scenario.EndMultiplier
			);
		}
	}
}
